/// <summary>
/// Selects which wheels are driven: front (0), back (1) or all (2).
/// </summary>
public enum JWheelDrive {
    Front = 0,
    Back = 1,
    All = 2
}
