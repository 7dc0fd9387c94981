namespace SecuGen.FDxSDKPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader): the stand-in matches exactly at every level.
    /// </summary>
    public enum SGFPMSecurityLevel
    {
        NORMAL
    }
}
