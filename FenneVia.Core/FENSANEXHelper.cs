/*
 * Hashes a string's UTF-8 bytes with SHA-256 and returns the digest as uppercase hex.
 */
using System.Security.Cryptography;
using System.Text;

namespace FenneVia.Core
{
	public class FENSANEXHelper
    {
		public static string GenerateSHA256String(string inputString)
    {
		 var sha256 = SHA256.Create(); 
		 byte[] bytes = Encoding.UTF8.GetBytes(inputString); 
		 byte[] hash = sha256.ComputeHash(bytes); 
		 StringBuilder result = new StringBuilder(); 
		 // Each byte becomes two uppercase digits (10 gives "0A", 255 gives "FF"), so the 32-byte
		 // digest yields 64 characters.
		 for (int i = 0; i < hash.Length; i++) { result.Append(hash[i].ToString("X2")); } 
		return result.ToString();
	}
	}
}
