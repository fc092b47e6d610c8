using System;
using System.Diagnostics;

namespace TaldaRio.HelperClasses
{
    /// <summary>
    /// Mounts and dismounts disk images with Windows' own Mount-DiskImage, through PowerShell.
    /// </summary>
    public static class IsoMountUtil
    {
        public static bool Mount(string fileName, ref char driveLetter)
        {
            string output;
            int exitCode = RunPowerShell(String.Format(
                "(Mount-DiskImage -ImagePath '{0}' -PassThru | Get-Volume).DriveLetter", QuotePath(fileName)), out output);
            if (exitCode != 0 || output.Length == 0)
            {
                return false;
            }
            driveLetter = output[0];
            return true;
        }

        /// <summary>
        /// The outcome is not checked: the image may not be mounted.
        /// </summary>
        public static void Dismount(string fileName)
        {
            string output;
            RunPowerShell(String.Format("Dismount-DiskImage -ImagePath '{0}'", QuotePath(fileName)), out output);
        }

        private static string QuotePath(string fileName)
        {
            return fileName.Replace("'", "''");
        }

        private static int RunPowerShell(string command, out string output)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("powershell.exe",
                String.Format("-NoProfile -NonInteractive -Command \"{0}\"", command));
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;

            using (Process process = Process.Start(startInfo))
            {
                output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
