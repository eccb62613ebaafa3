using System;

namespace Galvefen
{
	/// <summary>
	/// 分隔符分块读取字符串
	/// Reads a line block by block, up to each cBlockCode (',' unless set).
	/// </summary>
	public class CommaBlockString
	{
		protected string scanBuf = "";
		protected int scanBufPos = 0;
		protected int scanBufHap = 0;
		protected char cBlockCode = ',';

		/// <summary>
		/// 设置要读取的字符串
		/// </summary>
		public void Set(string str)
		{
			scanBuf = (str == null) ? "" : str;
			scanBufPos = 0;
			scanBufHap = scanBuf.Length;
		}

		/// <summary>
		/// 设置分隔符
		/// </summary>
		public void SetBlockCode(char code)
		{
			cBlockCode = code;
		}

		/// <summary>
		/// 是否读到末尾
		/// </summary>
		public bool IsEOS()
		{
			return scanBufPos >= scanBufHap;
		}

		/// <summary>
		/// The text up to the next cBlockCode, as written; the position moves past the code.
		/// </summary>
		public virtual void GetString(ref string s)
		{
			int start = scanBufPos;
			while (scanBufPos < scanBufHap && scanBuf[scanBufPos] != cBlockCode)
				scanBufPos++;
			s = scanBuf.Substring(start, scanBufPos - start);
			if (scanBufPos < scanBufHap)
				scanBufPos++;
		}

		public string GetString()
		{
			string s = "";
			GetString(ref s);
			return s;
		}

		/// <summary>
		/// 读取一个字节
		/// </summary>
		public void GetBYTE(ref byte b)
		{
			string s = "";
			GetString(ref s);
			b = Convert.ToByte(s);
		}
	}
}
