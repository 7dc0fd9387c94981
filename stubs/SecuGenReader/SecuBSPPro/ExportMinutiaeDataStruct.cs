namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader): the fingers that ExportFDxData took out of a FIR.
    /// </summary>
    public struct ExportMinutiaeDataStruct
    {
        public int NumOfFingers { get; set; }
        public int SamplesPerFinger { get; set; }
        public FingerMinutiaeData[] MinutiaeData { get; set; }
    }
}
