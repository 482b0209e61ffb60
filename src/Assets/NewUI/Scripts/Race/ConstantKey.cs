public static class ConstantKey
{
    /// <summary>
    /// Read result meaning success; every Playback read is compared against it.
    /// </summary>
    public const Playback.ReadError NORMAL = Playback.ReadError.READ_ERROR_NONE;
}
