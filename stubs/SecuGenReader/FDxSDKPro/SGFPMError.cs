namespace SecuGen.FDxSDKPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader).
    /// </summary>
    public enum SGFPMError
    {
        ERROR_NONE = 0,
        NO_FINGER = 1,
        INVALID_DATA = 2
    }
}
