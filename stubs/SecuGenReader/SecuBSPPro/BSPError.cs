namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader). ERROR_NONE, OK and NO_ERROR are the one success value that
    /// callers name three ways.
    /// </summary>
    public enum BSPError
    {
        ERROR_NONE = 0,
        OK = 0,
        NO_ERROR = 0,
        NO_FINGER = 1,
        INVALID_DATA = 2
    }
}
