namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader).
    /// </summary>
    public enum FIRPurpose
    {
        VERIFY
    }
}
