namespace SecuGen.FDxSDKPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader).
    /// </summary>
    public enum SGFPMDeviceName
    {
        DEV_FDU03
    }
}
