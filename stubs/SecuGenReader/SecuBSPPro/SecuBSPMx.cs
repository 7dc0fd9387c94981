/*
 * Imitates the FIR SDK over FingerReader: device calls always succeed, Capture, Enroll and
 * ImportFDxData write FIR text to FIRTextData, and Verify and VerifyMatch set IsMatched by
 * comparing sample hashes.
 */
using System.Linq;

namespace SecuGen.SecuBSPPro.Windows
{
    /// <summary>
    /// Stand-in for the reader's FIR SDK (see FingerReader): captures, enrolls, verifies and
    /// converts FIR text to and from FDx templates.
    /// </summary>
    public class SecuBSPMx
    {
        private string header = "FIR";

        public int DeviceID { get; set; }
        public string FIRTextData { get; private set; }
        public bool IsMatched { get; private set; }
        public ExportMinutiaeDataStruct FIRMinutiaeData { get; private set; }

        public BSPError OpenDevice()
        {
            return BSPError.ERROR_NONE;
        }

        public BSPError CloseDevice()
        {
            return BSPError.ERROR_NONE;
        }

        public BSPError SetFIRFormat(FIRFormat format)
        {
            header = format.ToString();
            return BSPError.ERROR_NONE;
        }

        public BSPError Capture(FIRPurpose purpose)
        {
            string hash = FingerReader.CaptureHash();
            if (hash == null)
                return BSPError.NO_FINGER;
            FIRTextData = FingerReader.ToFIRText(header, 1, 0, new[] { hash });
            return BSPError.ERROR_NONE;
        }

        /// <summary>
        /// Takes two samples of the finger on the reader.
        /// </summary>
        public BSPError Enroll(string payload)
        {
            string first = FingerReader.CaptureHash();
            string second = FingerReader.CaptureHash();
            if (first == null || second == null)
                return BSPError.NO_FINGER;
            FIRTextData = FingerReader.ToFIRText(header, 2, 0, new[] { first, second });
            return BSPError.ERROR_NONE;
        }

        /// <summary>
        /// Captures the finger on the reader and matches it against the stored FIR text.
        /// </summary>
        public BSPError Verify(string storedFIRText)
        {
            IsMatched = false;
            string hash = FingerReader.CaptureHash();
            if (hash == null)
                return BSPError.NO_FINGER;
            if (!FingerReader.TryReadFIRText(storedFIRText, out _, out _, out string[][] stored))
                return BSPError.INVALID_DATA;
            // A match here needs the very same finger file. The SDK instead compares fingerprint
            // features within a tolerance.
            IsMatched = stored.Any(finger => finger.Contains(hash));
            return BSPError.ERROR_NONE;
        }

        /// <summary>
        /// Matches two FIR texts: matched when they share a sample.
        /// </summary>
        public BSPError VerifyMatch(string capturedFIRText, string storedFIRText)
        {
            IsMatched = false;
            if (!FingerReader.TryReadFIRText(capturedFIRText, out _, out _, out string[][] captured)
                || !FingerReader.TryReadFIRText(storedFIRText, out _, out _, out string[][] stored))
                return BSPError.INVALID_DATA;
            IsMatched = captured.SelectMany(f => f).Intersect(stored.SelectMany(f => f)).Any();
            return BSPError.ERROR_NONE;
        }

        public BSPError ImportFDxData(byte[] minutiae, FDxMinType type, FIRPurpose purpose)
        {
            string hash = FingerReader.TemplateHash(minutiae);
            if (hash == null)
                return BSPError.INVALID_DATA;
            FIRTextData = FingerReader.ToFIRText(header, 1, 0, new[] { hash });
            return BSPError.ERROR_NONE;
        }

        public BSPError ExportFDxData(string firText, FDxMinType type)
        {
            if (!FingerReader.TryReadFIRText(firText, out int samplesPerFinger, out int[] positions, out string[][] hashes))
                return BSPError.INVALID_DATA;
            FIRMinutiaeData = new ExportMinutiaeDataStruct
            {
                NumOfFingers = positions.Length,
                SamplesPerFinger = samplesPerFinger,
                MinutiaeData = positions.Select((position, i) => new FingerMinutiaeData
                {
                    FingerPos = position,
                    Sample1 = FingerReader.HashToTemplate(hashes[i][0]),
                    Sample2 = hashes[i].Length > 1 ? FingerReader.HashToTemplate(hashes[i][1]) : null
                }).ToArray()
            };
            return BSPError.ERROR_NONE;
        }
    }
}
