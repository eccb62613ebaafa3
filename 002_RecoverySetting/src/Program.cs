using System;
using System.Windows.Forms;

namespace RecoverySetting
{
	static class Program
	{
		// 1: auto recovery, 2: auto store
		public static int nRunMode = 0;
		// 1: started by the system
		public static int nAutoRun = 0;

		/// <summary>
		/// RecoverySetting.exe [runMode [autoRun]]
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				if(args.Length > 0)
					nRunMode = Convert.ToInt32(args[0]);
				if(args.Length > 1)
					nAutoRun = Convert.ToInt32(args[1]);
			}
			catch
			{
			}

			Application.Run(new Form1());
		}
	}
}
