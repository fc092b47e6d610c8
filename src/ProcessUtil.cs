using System.ComponentModel;
using System.Diagnostics;

namespace TaldaRio
{
    public static class ProcessUtil
    {
        /// <summary>
        /// Starts the program and does not wait for it. Returns 0 when it started, else the
        /// system's error code.
        /// </summary>
        public static int RunProgram(string fileName, string arguments)
        {
            try
            {
                Process.Start(fileName, arguments);
                return 0;
            }
            catch (Win32Exception exception)
            {
                return exception.NativeErrorCode;
            }
        }

        /// <summary>
        /// Starts the batch file with the command interpreter, without a window, and does not
        /// wait for it.
        /// </summary>
        public static void RunBatchFile(string batchFile)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("cmd.exe", "/c \"" + batchFile + "\"");
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            Process.Start(startInfo);
        }
    }
}
