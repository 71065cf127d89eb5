/*
 * Sets the local Administrator account's password by running Windows' "net user" with no window
 * and waiting for it to end. A failure to start or a nonzero exit code is only written to the log;
 * the caller gets no error.
 */
using System;
using System.Diagnostics;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// Local computer policy: the local administrator's password, set with Windows' "net user".
    /// </summary>
    public class LCPUtility
    {
        public static void Config(string password)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo("net", "user Administrator \"" + password + "\"");
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                using (Process process = Process.Start(startInfo))
                {
                    // The call blocks its caller until net exits, so the exit code can be read.
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                        LogUtility.WriteToFile("Change admin password failed: exit code " + process.ExitCode);
                }
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("Change admin password failed: " + ex.Message);
            }
        }
    }
}
