/*
 * Removes a program's own executable after it exits: it reads the exe's version resource to get a
 * base name, deletes matching exes in the exe's folder, then writes and starts a batch script that
 * keeps retrying deletion of the locked running exe. All failures are swallowed, so callers get no
 * error or result.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TaldaRio
{
    public static class SelfDestroyUtil
    {
        private static bool CreateSelfDestroyBatchFile(string batchFileFullFileName,
                       string runningExeFullFileName)
        {
            // The script retries the delete every two seconds until the file is gone, because the
            // running program keeps it locked until it exits, and gives up after a minute, when
            // the file can't be deleted. Then the script deletes itself.
            string selfDestroyBatchFileTemplate = @"
                @ECHO OFF
                SET ""BATCHFILETODELETE={0}""
                SET ""FILETODELETE={1}""

                IF EXIST ""%FILETODELETE%"" ATTRIB ""%FILETODELETE%"" -R -A -S -H
                SET TRIES=0
                :REPEAT
                DEL /F /Q ""%FILETODELETE%"" > NUL 2>&1
                TIMEOUT 2 > NUL
                SET /A TRIES+=1
                IF EXIST ""%FILETODELETE%"" IF %TRIES% LSS 30 GOTO REPEAT

                DEL /F /Q ""%BATCHFILETODELETE%""
                ";
            bool success = false;
            try
            {
                // Replace removes every run of four spaces, so the template's 16-space indentation
                // disappears and each batch command starts at the beginning of its line.
                for (int pass = 1; pass <= 4; pass++)
                {
                    selfDestroyBatchFileTemplate = selfDestroyBatchFileTemplate.Replace(
                                                       "    ", string.Empty);
                }

                // {0} becomes the script's own path and {1} the exe path; any exception here or
                // while writing leaves success false.
                string fileContents = string.Format(selfDestroyBatchFileTemplate,
                                                  batchFileFullFileName,
                                                  runningExeFullFileName);

                StreamWriter sw = new StreamWriter(batchFileFullFileName);

                sw.WriteLine(fileContents);

                // Closing flushes the text to disk before the script is started.
                sw.Close();

                success = true;
            }
            catch (Exception)
            {
            }
            return success;
        }

        public static void RunSelfDestroyProcess(string runningExeFullFileName)
        {
            try
            {
                // OriginalFilename comes from the exe's version resource; if the exe has none, the
                // method returns without deleting anything.
                string originalFileName = FileVersionInfo.GetVersionInfo(
                                               runningExeFullFileName).OriginalFilename;

                string internalName = Path.GetFileNameWithoutExtension(
                                                             originalFileName);

                if (string.IsNullOrEmpty(originalFileName))
                {
                    return;
                }

                // For OriginalFilename "Tool.exe", the script is "Tool-SelfDelete.bat" and the
                // spec below is "Tool*.exe".
                string batchFileName = internalName + "-SelfDelete.bat";

                string directoryToDeleteFrom = Path.GetDirectoryName(
                                                          runningExeFullFileName);

                // not likely to allow wildcards for other vendors products,
                // but allow for possibility later
                string fileNameSpec = internalName + "*.exe";

                // The running exe's path is passed separately; the batch script is what deletes
                // that file.
                FileSystemUtil.DeleteFiles(directoryToDeleteFrom,
                                           fileNameSpec,
                                           runningExeFullFileName,
                                           recurseFolders : false);

                // The script goes in the current working directory, which need not be the exe's
                // folder.
                string batchFile = Path.Combine(Directory.GetCurrentDirectory(),
                                                batchFileName);

                if (CreateSelfDestroyBatchFile(batchFile,runningExeFullFileName))
                {
                    // The script is started only if it was written.
                    ProcessUtil.RunBatchFile(batchFile);
                }
            }
            catch (Exception)
            {
            }
        }
    } // End of class SelfDestroyUtil
} // End of namespace TaldaRio
