using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using Galvefen;

namespace Galvefen
{
	/// <summary>
	/// 播放声音函数中flags参数可用来设置的参数常量
	/// 其名称和PlaySound()相同，另加"SND_"前缀。
	/// </summary>
	public enum EnumPlaySound
	{
		/// <summary>
		/// 该值为0。系统采用同步方式播放声音(pszSound指出的文件名称或系统事件名）；函数在声音播放完毕后返回。
		/// </summary>
		SND_SYNC = 0x0000,

		/// <summary>
		/// 该值为1。系统采用异步方式播放声音(pszSound指出的文件名称或系统事件名)；函数在开始播放之后立即返回调用程序；If flag is SND_ASYNC, PlaySound can terminate playing a previous event sound to play a new event sound. For example, if a WM_PLAYSOUND message was posted while a previously requested WM_PLAYSOUND message was playing, the sound associated with the previously requested WM_PLAYSOUND message would be stopped and the sound associated with the newly requested WM_PLAYSOUND message would be played. This process is sometimes referred to as using sound for user feedback. (The SND_ASYNC flag indicates that the sound is to be played asynchronously.)
		/// </summary>
		SND_ASYNC = 0x0001,

		SND_NODEFAULT = 0x0002,

		/// <summary>
		/// pszSound是指向内存中载入的声音数据的指针。
		/// </summary>
		SND_MEMORY = 0x0004,

		// Plays hWave until you call PlaySound again with its pszSound parameter set to NULL or play another wave. Must include SND_ASYNC when using SND_LOOP.
		SND_LOOP = 0x0008,

		SND_NOSTOP = 0x0010,

		SND_NOWAIT = 0x00002000,

		SND_ALIAS = 0x00010000,

		/// <summary>
		/// 经过"|"操作的。
		/// </summary>
		SND_ALIAS_ID = 0x00110000,

		SND_FILENAME = 0x00020000,

		/// <summary>
		/// This value combines the SND_MEMORY bit, 0x0004, with a separate high bit.
		/// </summary>
		SND_RESOURCE = 0x00040004,

		// Doesn't play any sound.
		SND_PURGE = 0x0040,

		// Sounds pszSound as an application-specific sound key.
		SND_APPLICATION = 0x0080,
	};

	/// <summary>
	/// 显示窗口常数
	/// </summary>
	public enum EnumShowWindow
	{
		/// <summary>
		/// 隐藏窗口
		/// </summary>
		SW_HIDE = 0,
		/// <summary>
		/// 原来
		/// </summary>
		SW_SHOWNORMAL = 1,
		/// <summary>
		/// 原来
		/// </summary>
		SW_NORMAL = 1,
		/// <summary>
		/// 最小化
		/// </summary>
		SW_SHOWMINIMIZED = 2,
		/// <summary>
		/// 最大化
		/// </summary>
		SW_SHOWMAXIMIZED = 3,
		/// <summary>
		/// 最大化
		/// </summary>
		SW_MAXIMIZE = 3,
		/// <summary>
		/// 原来
		/// </summary>
		SW_SHOWNOACTIVATE = 4,
		/// <summary>
		/// 原来
		/// </summary>
		SW_SHOW = 5,
		/// <summary>
		/// 最小化
		/// </summary>
		SW_MINIMIZE = 6,
		/// <summary>
		/// 最小化
		/// </summary>
		SW_SHOWMINNOACTIVE = 7,
		/// <summary>
		/// 原来
		/// </summary>
		SW_SHOWNA = 8,
		/// <summary>
		/// 原来
		/// </summary>
		SW_RESTORE = 9,
		/// <summary>
		/// 原来
		/// </summary>
		SW_SHOWDEFAULT = 10,
		/// <summary>
		/// 最小化
		/// </summary>
		SW_FORCEMINIMIZE = 11,
		/// <summary>
		/// SW_MAX repeats the highest value, 11, so it marks the upper bound rather than being a
		/// distinct command.
		/// </summary>
		SW_MAX = 11,
	}

	/// <summary>
	/// 基础工具类
	/// 包含查找存储卡功能
	/// </summary>
	class BasicTools
	{
		#region 得到真正可用大小

		/// <summary>
		/// Returns disk space information for the given volume.
		/// </summary>
		/// <param name="lpDirectoryName"></param>
		/// <param name="lpFreeBytesAvailable"></param>
		/// <param name="lpTotalNumberOfBytes"></param>
		/// <param name="lpTotalNumberOfFreeBytes"></param>
		/// <returns></returns>
		[DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Auto)]
		extern private static bool GetDiskFreeSpaceEx
		(
			string lpDirectoryName,
			out ulong lpFreeBytesAvailable,
			out ulong lpTotalNumberOfBytes,
			out ulong lpTotalNumberOfFreeBytes
		);
		/// <summary>
		/// 获得总大小
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static ulong GetTotalDiskSpace(string path)
		{
			ulong a;
			ulong totalBytes;
			ulong b;

			// The return value is ignored. If the call fails, totalBytes is what the call left
			// there and no error is raised.
			GetDiskFreeSpaceEx(path, out a, out totalBytes, out b);
			return totalBytes;
		}

		/// <summary>
		/// Looks for a mounted card volume distinct from internal storage. On true, path holds that
		/// volume. On false, path is left as the last candidate tried, or "\Storage Card 0" when no
		/// card is inserted.
		/// </summary>
		public static bool getNeededSaveDataDriver(ref string path)
		{
			ulong tatalDiskSpaceSD = 0;

			path = @"\Storage Card 0";

			//SD卡存在
			if (MainBoard.GetSdInsertionStatus())
			{
				//根目录总大小
				tatalDiskSpaceSD = BasicTools.GetTotalDiskSpace(@"\");

				path = @"\Storage Card 0";
				// Candidates are "\Storage Card 0" when i is 0, then "\Storage Card {i+1}" in
				// two-digit form, from "02" to "09".
				for (int i = 0; i < 9; i++)
				{
					if (0 == i)
						path = @"\Storage Card 0";
					else
						path = String.Format(@"\Storage Card {0:00}", i + 1);

					if (false == Directory.Exists(path))
						continue;

					// A folder whose total size equals the root's is taken to be internal storage,
					// and it is skipped.
					if (tatalDiskSpaceSD == BasicTools.GetTotalDiskSpace(path))
					{
						continue;
					}
					return true;
				}
			}

			return false;

		}

		#endregion
	}

}

namespace Automation.OldDefine
{
	internal enum SwitchState
	{
		OFF,
		ON
	}
}
