namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader): one exported finger, its position and its FDx templates.
    /// </summary>
    public class FingerMinutiaeData
    {
        public int FingerPos { get; set; }
        public byte[] Sample1 { get; set; }
        public byte[] Sample2 { get; set; }
    }
}
