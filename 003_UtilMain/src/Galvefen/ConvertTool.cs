using System;

namespace Galvefen
{
	/// <summary>
	/// 类型间转换工具
	/// </summary>
	public class ConvertTool
	{
		public ConvertTool()
		{
		}
		/// <summary>
		/// 转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Single ToSingle(String val)
		{
			// Goes through the lenient double parser, so bad text gives 0 rather than an
			// exception.
			return (Single)ConvertTool.ToDouble(val);
		}
		/// <summary>
		/// 转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static SByte ToSByte(String val)
		{
			// The narrowing cast keeps only the low bits, so an out-of-range value wraps. "300"
			// gives 44 here, and "-1" through ToUInt32 gives 4294967295. The same holds for the
			// other integer wrappers.
			return (sbyte)ConvertTool.ToInt64(val);
		}

		/// <summary>
		/// 将字符串转换为数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static int ToInt32(String val)
		{
			return (int)ConvertTool.ToInt64(val);
		}

		/// <summary>
		/// 转数字
		/// </summary>
		/// <param name="val">字符串</param>
		/// <returns></returns>
		public static UInt32 ToUInt32(String val)
		{
			return (UInt32)ConvertTool.ToInt64(val);
		}
		/// <summary>
		/// 字符串转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static UInt64 ToUInt64(String val)
		{
			return (UInt64)ConvertTool.ToInt64(val);
		}
		/// <summary>
		/// 字符串转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static UInt16 ToUInt16(String val)
		{
			return (UInt16)ConvertTool.ToInt64(val);
		}
		/// <summary>
		/// 字符串转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Byte ToByte(String val)
		{
			return (Byte)ConvertTool.ToInt64(val);
		}
		/// <summary>
		/// 字符串转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Int16 ToInt16(String val)
		{
			return (short)ConvertTool.ToInt64(val);
		}
		/// <summary>
		/// 转布尔型
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static bool ToBoolean(String val)
		{
			// Unlike the Object overload, this throws on text other than "True" or "False".
			return Convert.ToBoolean(val);
		}
		/// <summary>
		/// 转布尔型
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static bool ToBoolean(Object val)
		{
			// A null val throws here. Numbers and chars are true when nonzero. A string is true
			// only for "TRUE" in any letter case. Any other type gives false.
			Type valType = val.GetType();
			if (valType == typeof(Boolean))
				return (bool)val;

			if (valType == typeof(Byte))
				return ((Byte)val == 0) ? false : true;

			if (valType == typeof(SByte))
				return ((SByte)val == 0) ? false : true;

			if (valType == typeof(Char))
				return ((Char)val == '\0') ? false : true;

			if (valType == typeof(Int16))
				return ((Int16)val == 0) ? false : true;

			if (valType == typeof(UInt16))
				return ((UInt16)val == 0) ? false : true;

			if (valType == typeof(Int32))
				return ((Int32)val == 0) ? false : true;

			if (valType == typeof(UInt32))
				return ((UInt32)val == 0) ? false : true;

			if (valType == typeof(Int64))
				return ((Int64)val == 0) ? false : true;

			if (valType == typeof(UInt64))
				return ((UInt64)val == 0) ? false : true;

			if (valType == typeof(Single))
				return ((Single)val == 0) ? false : true;

			if (valType == typeof(Double))
				return ((Double)val == 0) ? false : true;

			if (valType == typeof(String))
				return (0 == string.Compare((String)val, @"TRUE", true)) ? true : false;

			return false;
		}
		/// <summary>
		/// 十进制转32位数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static int ToInt32(decimal val)
		{
			return Convert.ToInt32(val);
		}
		/// <summary>
		/// 布尔型转32位数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static int ToInt32(bool val)
		{
			return Convert.ToInt32(val);
		}
		/// <summary>
		/// 十进制转8位数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static sbyte ToSByte(decimal val)
		{
			return Convert.ToSByte(val);
		}
		/// <summary>
		/// 转一般时间
		/// </summary>
		/// <param name="val">要转换的字符串类型的值</param>
		/// <returns>一般时间</returns>
		public static DateTime ToDateTime(string val)
		{
			return Convert.ToDateTime(val);
		}
		/// <summary>
		/// 转一般时间
		/// </summary>
		/// <param name="val">要转换的对象类型值</param>
		/// <returns>一般时间</returns>
		public static DateTime ToDateTime(object val)
		{
			// Anything that is not already a DateTime, including a date string, gives the fixed
			// fallback of 1 January 2000. A null val throws.
			if (typeof(DateTime) == val.GetType())
				return Convert.ToDateTime(val);
			else
				return new DateTime(2000, 1, 1);
		}
		/// <summary>
		/// 转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Double ToDouble(Object val)
		{
			return Convert.ToDouble(val);
		}
		/// <summary>
		/// 转数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Decimal ToDecimal(String val)
		{
			return Convert.ToDecimal(val);
		}

		/// <summary>
		/// 转数字
		/// 逗号一律视为千位符并忽略；首字符可以是货币符号。
		/// </summary>
		/// <param name="val">数字字符串</param>
		/// <returns></returns>
		public static Double ToDouble(String val)
		{
			// Scans left to right, keeps digits, signs, one 'e' and one '.', drops spaces, tabs
			// and commas, and stops at the first other character. For example "$1,234.5kg" keeps
			// "1234.5" and returns 1234.5.
			String _Str = @"";

			//已出现小数点
			bool bFirstPointFlag = false;
			//字符串中有e标志
			bool bEFlag = false;
			//尾数的正负标志
			int eSign = 0;
			//指数的正负标志
			int eDoubleSign = 0;

			// A null val throws here. A currency sign is skipped only as the very first character,
			// so " $5" stops at the '$' and returns 0.
			for (int i = 0; i < val.Length; i++)
			{
				if (val[i] >= '0' && val[i] <= '9')
				{
					_Str += val[i];
				}
				else if (val[i] == '-')
				{

					// One sign is allowed before the 'e' and one after it. A second sign on the
					// same side ends the scan, so "--5" keeps "-" and returns 0.
					if (bEFlag)
					{
						//在e的右边
						if (eDoubleSign != 0)
							break;
						eDoubleSign = -1;
					}
					else
					{
						//在e的左边
						if (eSign != 0)
							break;
						eSign = -1;
					}
					_Str += val[i];
				}
				else if (val[i] == '+')
				{
					if (bEFlag)
					{
						//在e的右边
						if (eDoubleSign != 0)
							break;

						eDoubleSign = 1;
					}
					else
					{
						//在e的左边
						if (eSign != 0)
							break;

						eSign = 1;

					}
					_Str += val[i];
				}
				else if (val[i] == 'e' || val[i] == 'E')
				{
					//"e"在一个字符串里出现两次，肯定不是数字形式的字符串
					if (bEFlag)
						break;

					bEFlag = true;
					_Str += val[i];
				}
				else if (val[i] == '.')
				{
					if (bEFlag)//e的后面不允许出现小数点
						break;

					if (bFirstPointFlag)
						break;

					bFirstPointFlag = true;
					_Str += val[i];
				}
				else if (val[i] == ',')
				{
					//千位符，忽略
					continue;
				}
				else if (val[i] == ' ' || val[i] == '\t')
					continue;
				else if (val[i] == '\x20A9' && i == 0)//韩币
					continue;
				else if (val[i] == '$' && i == 0)
					continue;
				else if (val[i] == '\xA5' && i == 0)//日币
					continue;
				else
					break;
			}
			// No usable characters, as in "" or "abc", gives 0 instead of an exception.
			if (_Str.Length == 0)
				return 0;

			// What was kept can still be malformed, such as "1e", "-" or "5-". Convert then
			// throws, and the result is 0.
			try
			{
				return System.Convert.ToDouble(_Str);
			}
			catch
			{
				return 0;
			}
		}
		/// <summary>
		/// 将字符串转换为数字
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Int64 ToInt64(String val)
		{
			// An empty string gives 0. A null val throws here.
			if (val.Length == 0)
				return 0;

			Int64 intvalue = 0;

			int eSign = 0;

			// Parses only an integer. '.' and 'e' end the scan, so "3.7" gives 3 and "1e5" gives
			// 1. Commas, spaces and tabs are skipped.
			for (int i = 0; i < val.Length; i++)
			{
				if (val[i] >= '0' && val[i] <= '9')
				{
					// The first digit fixes the sign as positive, so a sign after any digit ends
					// the scan. "12-3" gives 12.
					if (0 == eSign)
						eSign = 1;
					// Unchecked arithmetic: more than about 19 digits wraps around silently rather
					// than throwing.
					intvalue = intvalue * 10 + (val[i] - '0');
				}
				else if (val[i] == '-')
				{
					if (eSign != 0)
						break;
					eSign = -1;
				}
				else if (val[i] == '+')
				{
					if (eSign != 0)
						break;
					eSign = 1;
				}
				else if (val[i] == ',')
				{
					continue;
				}
				else if (val[i] == ' ' || val[i] == '\t')
					continue;
				else
					break;
			}
			if (eSign < 0)
				intvalue *= -1;

			return intvalue;
		}

	}
}
