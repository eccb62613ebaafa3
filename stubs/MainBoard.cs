// Stand-in for the panel's board library (Galvefen.MainBoard, Galvefen.IOControl): the board
// is not rebuilt here. The SD card counts as inserted while the folder \Storage Card 0 exists;
// every other call prints one line with its name and arguments.
using System;
using System.IO;

namespace Galvefen
{
	class MainBoard
	{
		public static bool GetSdInsertionStatus()
		{
			return Directory.Exists(@"\Storage Card 0");
		}

		public static void DisplayUnderRunRecovery(int nMode)
		{
			Console.WriteLine("MainBoard.DisplayUnderRunRecovery({0})", nMode);
		}

		public static void LCDPowerOnOff(int nOnOff)
		{
			Console.WriteLine("MainBoard.LCDPowerOnOff({0})", nOnOff);
		}
	}

	class IOControl
	{
		public static void Open()
		{
			Console.WriteLine("IOControl.Open()");
		}

		public static void SetPwmMode(int nChannel, int nMode)
		{
			Console.WriteLine("IOControl.SetPwmMode({0}, {1})", nChannel, nMode);
		}

		public static void SetPwmClockDivide(int nChannel, int nDivide)
		{
			Console.WriteLine("IOControl.SetPwmClockDivide({0}, {1})", nChannel, nDivide);
		}

		public static void SetPwmInverse(int nChannel, int nInverse)
		{
			Console.WriteLine("IOControl.SetPwmInverse({0}, {1})", nChannel, nInverse);
		}

		public static void SetPwmEnableTrig(int nChannel, int nEnable)
		{
			Console.WriteLine("IOControl.SetPwmEnableTrig({0}, {1})", nChannel, nEnable);
		}

		public static void SetPwmPstn(int nChannel, uint nPosition)
		{
			Console.WriteLine("IOControl.SetPwmPstn({0}, {1})", nChannel, nPosition);
		}
	}
}
