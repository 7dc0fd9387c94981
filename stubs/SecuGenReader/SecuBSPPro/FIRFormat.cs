namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader): the format named in the header of the FIR text.
    /// </summary>
    public enum FIRFormat
    {
        ISO19794
    }
}
