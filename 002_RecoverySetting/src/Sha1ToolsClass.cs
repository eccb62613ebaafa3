/*
 * Stores and checks SHA-1 digests of files in a sibling _CRC_ folder: one call hashes a file and
 * writes its 20-byte digest, another reads a stored digest back, and a byte-by-byte comparison
 * tells whether the file still matches.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace RecoverySetting
{
	/// <summary>
	/// The SHA-1 of a file is kept in &lt;dir&gt;\_CRC_\&lt;file name&gt; (20 bytes).
	/// </summary>
	static class Sha1ToolsClass
	{
		private static string getCrcFilename(string filename)
		{
			// For example, \Windows\a.reg maps to \Windows\_CRC_\a.reg.
			return Path.GetDirectoryName(filename) + "\\_CRC_\\" + Path.GetFileName(filename);
		}
		//
		public static byte[] getFileSha1Data(string filename)
		{
			SHA1 sha1 = SHA1.Create();
			FileStream fs = File.OpenRead(filename);
			byte[] hash = sha1.ComputeHash(fs);
			fs.Close();
			return hash;
		}
		//
		public static void getRegFileSha1AndSaveToFile(string filename)
		{
			string crcFilename = getCrcFilename(filename);
			// Creates the _CRC_ folder when missing; an existing digest file is overwritten.
			Directory.CreateDirectory(Path.GetDirectoryName(crcFilename));
			File.WriteAllBytes(crcFilename, getFileSha1Data(filename));
		}
		// 1: read, 0: unreadable or not 20 bytes, -1: no CRC file
		public static int readSha1CRC_fromFile(string filename, ref byte[] readed)
		{
			string crcFilename = getCrcFilename(filename);
			if( !File.Exists(crcFilename) )
				return -1;
			try
			{
				byte[] data = File.ReadAllBytes(crcFilename);
				// Any other length counts as unreadable, and readed is left unchanged.
				if(data.Length != 20)
					return 0;
				readed = data;
			}
			catch
			{
				return 0;
			}
			return 1;
		}
		//
		public static bool compareSha1Data(byte[] a, byte[] b)
		{
			if(a.Length != b.Length)
				return false;
			for(int i = 0; i < a.Length; i++)
				if(a[i] != b[i])
					return false;
			return true;
		}
	}
}
