using System.IO;

namespace ValdeFen.Utilities
{
	/// <summary>
	/// File helpers of the update manager.
	/// </summary>
	public static class CommonMethods
	{
		/// <summary>
		/// Writes the bytes to the file (created or overwritten).
		/// </summary>
		public static void WriteByteArrayToFile(byte[] abBuffer, string szFilePath)
		{
			// Creates or overwrites the file; a missing directory throws instead.
			File.WriteAllBytes(szFilePath, abBuffer);
		}
	}
}
