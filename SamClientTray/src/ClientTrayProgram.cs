/*
 * Runs the tray application only when no other instance holds the global named mutex, keeping a
 * copy of the command-line arguments in Globals before the message loop starts.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Management;

namespace SamClientTray
{
    static class ClientTrayProgram
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            using (var mutex = new Mutex(false, @"Global\SAMClientTray12121212"))
            {
                // A zero timeout tests ownership without waiting, so a second instance exits at
                // once.
                if (!mutex.WaitOne(0, false))
                {
                    return;
                }

                Globals.args = (string[])args.Clone();

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MyCustomApplicationContext());
            }
        }
    }
}
