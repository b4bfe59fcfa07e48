namespace BelnoTor
{
    /// <summary>
    /// Values of SetWindowDisplayAffinity (user32): whether a window may be captured.
    /// </summary>
    public enum DisplayAffinity : uint
    {
        WDA_NONE = 0x00000000,
        WDA_MONITOR = 0x00000001,
        WDA_EXCLUDEFROMCAPTURE = 0x00000011
    }
}
