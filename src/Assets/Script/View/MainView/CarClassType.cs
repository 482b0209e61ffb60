/// <summary>
/// 车辆级别, 同 ClassInfoData 的下标
/// </summary>
public enum CarClassType
{
    s,
    a,
    b,
    c
}
