// Part of the stand-in for the Unity engine: Time, driven by the host's frames.
namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; } = 1f / 30f;
        public static float unscaledDeltaTime { get; private set; } = 1f / 30f;
        public static float realtimeSinceStartup { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount => Engine.frameCount;
        public static float timeScale
        {
            get => scale;
            set => scale = value < 0 ? 0 : value;
        }

        static float FrameLength => 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);

        internal static void Reset()
        {
            scale = 1f; time = 0; realtimeSinceStartup = 0; fixedDeltaTime = 0.02f;
            deltaTime = unscaledDeltaTime = FrameLength;
        }

        internal static void Advance()
        {
            // Every frame here lasts exactly 1/targetFrameRate seconds (1/30 when unset), and
            // realtimeSinceStartup counts the same way, unlike Unity, which measures real elapsed
            // time.
            unscaledDeltaTime = FrameLength;
            realtimeSinceStartup += unscaledDeltaTime;
            deltaTime = scale * unscaledDeltaTime;
            time += deltaTime;
        }
    }
}
