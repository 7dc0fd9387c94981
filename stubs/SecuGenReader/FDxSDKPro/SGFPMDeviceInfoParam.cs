namespace SecuGen.FDxSDKPro.Windows
{
    /// <summary>
    /// Stand-in (see FingerReader): the size of the reader's images.
    /// </summary>
    public class SGFPMDeviceInfoParam
    {
        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
    }
}
