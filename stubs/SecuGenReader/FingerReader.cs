using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace SecuGen
{
    /// <summary>
    /// Stand-in for the fingerprint reader behind both SDKs. The finger on the reader is the file
    /// that the environment variable FINGER_FILE names; with none, or a missing file, a capture
    /// fails as a reader with no finger does. A finger is known by the SHA-256 of the file's bytes,
    /// so captures and templates of the same file match, in either SDK's format.
    /// Formats of the stand-in:
    ///   image (FDx)    "IMG1" + the 32 hash bytes + the file's bytes, cut to the buffer;
    ///   template (FDx) "FDX1" + the 32 hash bytes;
    ///   FIR text       header|samples per finger|position:hash[,hash]|... with hex hashes, where
    ///                  the header is FIR or the format set by SetFIRFormat. The FIR text of a
    ///                  finger file is therefore "FIR|1|0:" followed by `sha256sum` of the file.
    /// </summary>
    internal static class FingerReader
    {
        public const string FingerFileVariable = "FINGER_FILE";
        private static readonly byte[] ImageMark = { (byte)'I', (byte)'M', (byte)'G', (byte)'1' };
        private static readonly byte[] TemplateMark = { (byte)'F', (byte)'D', (byte)'X', (byte)'1' };

        /// <summary>
        /// Bytes of the finger on the reader, or null when there is none.
        /// </summary>
        public static byte[] ReadFinger()
        {
            string path = Environment.GetEnvironmentVariable(FingerFileVariable);
            return string.IsNullOrEmpty(path) || !File.Exists(path) ? null : File.ReadAllBytes(path);
        }

        /// <summary>
        /// Hex SHA-256 of the finger on the reader, or null when there is none.
        /// </summary>
        public static string CaptureHash()
        {
            byte[] finger = ReadFinger();
            return finger == null ? null : ToHex(Hash(finger));
        }

        public static bool WriteImage(byte[] finger, byte[] image)
        {
            if (finger == null || image == null || image.Length < 36)
                return false;
            Array.Clear(image, 0, image.Length);
            Array.Copy(ImageMark, image, 4);
            Array.Copy(Hash(finger), 0, image, 4, 32);
            Array.Copy(finger, 0, image, 36, Math.Min(finger.Length, image.Length - 36));
            return true;
        }

        public static bool ImageToTemplate(byte[] image, byte[] template)
        {
            if (!HasMark(image, ImageMark) || template == null || template.Length < 36)
                return false;
            Array.Clear(template, 0, template.Length);
            Array.Copy(TemplateMark, template, 4);
            Array.Copy(image, 4, template, 4, 32);
            return true;
        }

        public static byte[] HashToTemplate(string hash)
        {
            var template = new byte[400];
            Array.Copy(TemplateMark, template, 4);
            for (int i = 0; i < 32; i++)
                template[4 + i] = Convert.ToByte(hash.Substring(i * 2, 2), 16);
            return template;
        }

        /// <summary>
        /// Hex hash of an FDx template, or null when the bytes are not one.
        /// </summary>
        public static string TemplateHash(byte[] template)
        {
            return HasMark(template, TemplateMark) ? ToHex(template.Skip(4).Take(32).ToArray()) : null;
        }

        public static string ToFIRText(string header, int samplesPerFinger, int fingerPos, string[] hashes)
        {
            return $"{header}|{samplesPerFinger}|{fingerPos}:{string.Join(",", hashes)}";
        }

        /// <summary>
        /// Reads FIR text into its samples per finger and, per finger, its position and hashes;
        /// false when the text is not FIR text.
        /// </summary>
        public static bool TryReadFIRText(string text, out int samplesPerFinger, out int[] fingerPositions, out string[][] hashes)
        {
            samplesPerFinger = 0;
            fingerPositions = null;
            hashes = null;
            string[] parts = (text ?? "").Split('|');
            if (parts.Length < 3 || !int.TryParse(parts[1], out samplesPerFinger))
                return false;
            fingerPositions = new int[parts.Length - 2];
            hashes = new string[parts.Length - 2][];
            for (int i = 0; i < fingerPositions.Length; i++)
            {
                string[] finger = parts[i + 2].Split(':');
                if (finger.Length != 2 || !int.TryParse(finger[0], out fingerPositions[i]))
                    return false;
                hashes[i] = finger[1].ToLowerInvariant().Split(',');
                if (hashes[i].Any(h => h.Length != 64 || !h.All(Uri.IsHexDigit)))
                    return false;
            }
            return true;
        }

        private static bool HasMark(byte[] data, byte[] mark)
        {
            return data != null && data.Length >= 36 && data.Take(4).SequenceEqual(mark);
        }

        private static byte[] Hash(byte[] data)
        {
            using (var sha256 = SHA256.Create())
                return sha256.ComputeHash(data);
        }

        private static string ToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
