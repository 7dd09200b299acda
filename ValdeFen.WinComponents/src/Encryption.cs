using System;
using System.Security.Cryptography;
using System.Text;

namespace ValdeFen.WinComponents
{
	/// <summary>
	/// Encrypts passwords for the D2W server (TripleDES, ECB, key = MD5 of the given key; Base64 text).
	/// </summary>
	public static class Encryption
	{
		public static string EncryptString(string szText, string szKey)
		{
			using (TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider())
			{
				// MD5 yields 16 bytes, which TripleDES accepts as a two-key key.
				objDES.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(szKey));
				// ECB uses no IV, so the same password and key always produce the same Base64
				// text.
				objDES.Mode = CipherMode.ECB;
				byte[] abText = Encoding.UTF8.GetBytes(szText);
				return Convert.ToBase64String(objDES.CreateEncryptor().TransformFinalBlock(abText, 0, abText.Length));
			}
		}
	}
}
