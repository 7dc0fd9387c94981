namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader): the stand-in has one FDx template layout for every type.
    /// </summary>
    public enum FDxMinType
    {
        FDX_MIN_TYPE_ANSI378,
        FDX_ALL
    }
}
