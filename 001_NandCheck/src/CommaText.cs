/*
 * Comma-separated text support. CommaTextWriter wraps a StreamWriter, and before each formatted
 * write it puts quotes around any string argument that holds a double quote or comma, doubling the
 * quotes inside. CommaTextReader takes one field per call from the scan buffer of its
 * CommaBlockString base and undoes that quoting. Each call moves the shared scanBufPos past the
 * separator it consumed, so successive calls walk the fields in order. Two enums list Win32 sound
 * and show-window values.
 */
using System;
using System.Text;
using System.IO;
using Galvefen;

namespace NetTools
{
	/// <summary>
	/// Values for the Win32 PlaySound family; SND_ALIAS_ID already contains the SND_ALIAS bit, and
	/// SND_RESOURCE contains the SND_MEMORY bit.
	/// </summary>
	public enum EnumPlaySound
	{
		SND_SYNC = 0x0000,  /* play synchronously (default) */
		SND_ASYNC = 0x0001,  /* play asynchronously */
		SND_NODEFAULT = 0x0002,  /* don't use default sound */
		SND_MEMORY = 0x0004,  /* lpsz: pointer to in-memory player */
		SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
		SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
		SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
		SND_ALIAS = 0x00010000, /* name is a registry alias */
		SND_ALIAS_ID = 0x00110000, /* alias is a predefined id */
		SND_FILENAME = 0x00020000, /* lpsz: filename */
		SND_RESOURCE = 0x00040004, /* lpsz: resource name or atom */
		SND_PURGE = 0x40,            /* purge non-static events for task */
		SND_APPLICATION = 0x80            /* look for application specific association */
	}
	/// <summary>
	/// Win32 ShowWindow command values; SW_NORMAL shares a value with SW_SHOWNORMAL, SW_MAXIMIZE
	/// with SW_SHOWMAXIMIZED, and SW_MAX with SW_FORCEMINIMIZE.
	/// </summary>
	public enum EnumShowWindow
	{
		SW_HIDE = 0,
		SW_SHOWNORMAL = 1,
		SW_NORMAL = 1,
		SW_SHOWMINIMIZED = 2,
		SW_SHOWMAXIMIZED = 3,
		SW_MAXIMIZE = 3,
		SW_SHOWNOACTIVATE = 4,
		SW_SHOW = 5,
		SW_MINIMIZE = 6,
		SW_SHOWMINNOACTIVE = 7,
		SW_SHOWNA = 8,
		SW_RESTORE = 9,
		SW_SHOWDEFAULT = 10,
		SW_FORCEMINIMIZE = 11,
		SW_MAX = 11
	}
	/// <summary>データファイルの書式を変換するクラス</summary>
	public class CommaTextWriter
	{
		/// <summary>
		/// All output goes through this writer; closing it also closes the stream given to the
		/// Stream constructor.
		/// </summary>
		private TextWriter writer;

		/// <summary>コンストラクタ</summary>
		/// <param name="filename">ファイル名</param>
		/// <returns>なし</returns>
		public CommaTextWriter(string filename)
		{
			// Uses StreamWriter's default encoding and overwrites any existing file.
			writer = new StreamWriter(filename);
		}
		/// <summary>コンストラクタ</summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="encoding">エンコード</param>
		/// <returns>なし</returns>
		public CommaTextWriter(string filename, Encoding encoding)
		{
			writer = new StreamWriter(filename,false,encoding);
		}

		/// <summary>コンストラクタ</summary>
		/// <param name="stream">ストリーム</param>
		/// <returns>なし</returns>
		public CommaTextWriter(Stream stream)
		{
			writer = new StreamWriter(stream);
		}

		//クローズ
		public void Close()
		{
			if (writer != null) writer.Close();
		}

		/// <summary>ファイルをブロック化する文字が含まれているか</summary>
		/// <param name="text">テキスト</param>
		/// <returns>true:含まれている,false:含まれていない</returns>
		public static bool IsExistBlockCode(string text)
		{
			// Only a double quote or a comma counts; an empty string returns false.
			for (int idx = 0; idx < text.Length; idx++)
			{
				if (text[idx] == '"' || text[idx] == ',')
				{
					return true;
				}
			}
			return false;
		}
		//文字列を書式に合わせて変換する
		public static string MakeString(string text)
		{
			// Example: a"b,c becomes "a""b,c". Each quote is appended twice, and commas stay as
			// they are inside the outer quotes.
			StringBuilder strb = new StringBuilder("\"");

			for (int idx = 0; idx < text.Length; idx++)
			{
				if (text[idx] == '\"')
				{
					//文字列の中に"が含まれている場合
					strb.Append(text[idx]);      //"を２重に書くルールを守る
				}
				strb.Append(text[idx]);
			}
			strb.Append('\"');

			return strb.ToString();
		}

		public void WriteLine()
		{
			writer.WriteLine();
		}
		public void WriteLine(string format, params object[] args)
		{
			// Only arguments whose runtime type is exactly string are checked, and strings with no
			// quote or comma are written unchanged. Quoted replacements are stored back into args
			// itself, so an array passed directly by the caller is changed too.
			for (int idx = 0; idx < args.Length; ++idx)
			{
				if (args[idx] != null && args[idx].GetType() == System.Type.GetType("System.String"))
				{   //文字列を見つけた場合
					if (IsExistBlockCode((string)args[idx]))
					{
						args[idx] = (string)MakeString((string)args[idx]);
					}
				}
			}
			writer.WriteLine(format, args);
		}
		public void Write(String format, params object[] args)
		{
			// Same quoting pass as WriteLine, without the line terminator.
			for (int idx = 0; idx < args.Length; ++idx)
			{
				if (args[idx] != null && args[idx].GetType() == System.Type.GetType("System.String"))
				{   //文字列を見つけた場合
					if (IsExistBlockCode((string)args[idx]))
					{
						args[idx] = (string)MakeString((string)args[idx]);
					}
				}
			}
			writer.Write(format, args);
		}
		public void Write(Char val)
		{
			writer.Write(val);
		}
		/// <summary>データの吐き出しバッファをフラッシュする</summary>
		/// <returns>なし</returns>
		public void Flush()
		{
			writer.Flush();
		}
	}

	/// <summary>指定した文字列を得るクラス</summary>
	public class CommaTextReader : CommaBlockString
	{
		public override void GetString(ref string s)
		{
			// Spaces, tabs, CR and LF before the field are skipped.
			s = GetStringLocal(false);
		}

		/// <summary>指定のブロックコードまでの文字列を読む</summary>
		/// <returns>読み取った文字列</returns>
		public string GetStringWithSpace()
		{
			// Keeps leading whitespace. Because that whitespace is then part of the result, a
			// quote after it no longer opens a quoted field.
			return GetStringLocal(true);
		}

		/// <summary>
		/// Reads from scanBufPos toward scanBufHap. blockmode means the field began with a quote.
		/// blockcheck means a quote was just seen inside it, and the next character decides whether
		/// that quote was doubled or closing.
		/// </summary>
		private string GetStringLocal(bool use_left_space)
		{
			StringBuilder result = new StringBuilder("");
			bool blockmode = false; //スペースを尊重
			bool blockcheck = false;

			//文字列の文末または改行か区切り文字まで続く
			while (true)
			{
				// At the end of the buffer, the collected text is returned without moving
				// scanBufPos, so further calls keep returning empty strings.
				if (scanBufPos >= scanBufHap)
				{   //バッファの終りまできたら
					return result.ToString();
				}
				if (blockmode)
				{   //ブロックモードの時
					// Trace of "a""b",c: the opening quote starts blockmode and a is kept. The
					// doubled quote yields one quote, and b is kept. The quote followed by the
					// separator then ends the field as a"b, leaving scanBufPos on c.
					if (scanBuf[scanBufPos] == '\"')
					{   //ダブルクオートの時
						if (blockcheck)
						{       //"が続いた時''は無視
							result.Append('\"');
							blockcheck = false;
						}
						else
						{
							blockcheck = true;
						}
						scanBufPos++;
					}
					else if (scanBuf[scanBufPos] == cBlockCode)
					{   //","の時
						if (blockcheck)
						{       //"が続いた時はブロックの終り
							scanBufPos++;
							return result.ToString();
						}
						result.Append(scanBuf[scanBufPos]);
						scanBufPos++;
					}
					else
					{   //上記以外の文字
						// A quote not followed by another quote or the separator is kept, so
						// "ab"x, reads as ab"x.
						if (blockcheck)
						{
							result.Append('\"');
							blockcheck = false;
						}
						result.Append(scanBuf[scanBufPos]);
						scanBufPos++;
					}
				}
				else
				{   //ブロックレベルでないとき
					if ((result.Length == 0) && (scanBuf[scanBufPos] == '\"'))
					{   //文字列先頭に"がきたらブロックを有効にする
						// The opening quote is consumed by the scanBufPos++ at the end of this
						// branch and is not added to the result.
						blockmode = true;
					}
					else if (scanBuf[scanBufPos] == cBlockCode)
					{   //","の時はブロックの終り
						// The separator is consumed so that the next call starts at the following
						// field.
						scanBufPos++;
						return result.ToString();
					}
					else if ((!use_left_space) && (result.Length == 0) &&
						((scanBuf[scanBufPos] == ' ') ||
						(scanBuf[scanBufPos] == '\t') ||
						(scanBuf[scanBufPos] == '\n') ||
						(scanBuf[scanBufPos] == '\r')))
					{
						//空白はスルー
					}
					else
					{   //上記以外の文字
						// Outside a quoted field, quotes after the first character and trailing
						// whitespace are kept as they are.
						result.Append(scanBuf[scanBufPos]);
					}
					scanBufPos++;
				}
			}
		}
	}
}
