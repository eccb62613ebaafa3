using System;
using System.Windows.Forms;

namespace UtilMain
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Runs Form1 as the main window until it closes.
            Application.Run(new Form1());
        }
    }
}
