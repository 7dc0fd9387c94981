/*
 * Imitates the FDx SDK with no device: Init, OpenDevice and CloseDevice always succeed, images are
 * fixed at 200 by 250, and capture, template and match go through FingerReader.
 */
namespace SecuGen.FDxSDKPro.Windows
{
    /// <summary>
    /// Stand-in for the reader's FDx SDK (see FingerReader): takes images, makes templates from
    /// them and matches templates. Calls return an SGFPMError value as an int.
    /// </summary>
    public class SGFingerPrintManager
    {
        public int Init(SGFPMDeviceName deviceName)
        {
            return (int)SGFPMError.ERROR_NONE;
        }

        public int OpenDevice(int deviceId)
        {
            return (int)SGFPMError.ERROR_NONE;
        }

        public int CloseDevice()
        {
            return (int)SGFPMError.ERROR_NONE;
        }

        public int GetDeviceInfo(SGFPMDeviceInfoParam deviceInfo)
        {
            deviceInfo.ImageWidth = 200;
            deviceInfo.ImageHeight = 250;
            return (int)SGFPMError.ERROR_NONE;
        }

        public int GetImageEx(byte[] imageBuffer, int timeout, int windowHandle, int quality)
        {
            return (int)(FingerReader.WriteImage(FingerReader.ReadFinger(), imageBuffer) ? SGFPMError.ERROR_NONE : SGFPMError.NO_FINGER);
        }

        public int CreateTemplate(byte[] imageBuffer, byte[] template)
        {
            return (int)(FingerReader.ImageToTemplate(imageBuffer, template) ? SGFPMError.ERROR_NONE : SGFPMError.INVALID_DATA);
        }

        public int MatchTemplate(byte[] template1, byte[] template2, SGFPMSecurityLevel securityLevel, ref bool matched)
        {
            string first = FingerReader.TemplateHash(template1);
            string second = FingerReader.TemplateHash(template2);
            matched = first != null && first == second;
            return (int)(first == null || second == null ? SGFPMError.INVALID_DATA : SGFPMError.ERROR_NONE);
        }
    }
}
