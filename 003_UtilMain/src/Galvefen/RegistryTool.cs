using System;
using Microsoft.Win32;

namespace Galvefen
{
	/// <summary>
	/// 注册表读写工具
	/// The key's path is subKey\key.
	/// </summary>
	class RegistryTool
	{
		/// <summary>
		/// Reads a value as text, or sDefault when the key or value is missing. The value name is
		/// matched regardless of case, as the device's registry does.
		/// </summary>
		public static string LoadConfig(RegistryKey root, string subKey, string key, string valueName, string sDefault)
		{
			RegistryKey rk = root.OpenSubKey(subKey + "\\" + key, false);
			if (rk == null)
				return sDefault;

			object value = rk.GetValue(valueName);
			if (value == null)
			{
				foreach (string sName in rk.GetValueNames())
				{
					if (string.Compare(sName, valueName, true) == 0)
					{
						value = rk.GetValue(sName);
						break;
					}
				}
			}
			rk.Close();

			if (value == null)
				return sDefault;
			return value.ToString();
		}

		/// <summary>
		/// Writes an int, string, byte[] or string[] value; the key is made when missing.
		/// </summary>
		public static void SaveConfig(RegistryKey root, string subKey, string key, string valueName, object value)
		{
			RegistryKey rk = root.CreateSubKey(subKey + "\\" + key);
			rk.SetValue(valueName, value);
			rk.Close();
		}

		public static void DeleteSubKeyValue(RegistryKey root, string subKey, string key, string valueName)
		{
			RegistryKey rk = root.OpenSubKey(subKey + "\\" + key, true);
			if (rk == null)
				return;
			rk.DeleteValue(valueName, false);
			rk.Close();
		}
	}
}
