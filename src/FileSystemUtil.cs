using System;
using System.IO;

namespace TaldaRio
{
    public static class FileSystemUtil
    {
        public static void DeleteFile(string fileName)
        {
            File.Delete(fileName);
        }

        /// <summary>
        /// Deletes the files in the directory, and in its subdirectories when recurseFolders is
        /// true, that match fileNameSpec, all but exceptFile.
        /// </summary>
        public static void DeleteFiles(string directory, string fileNameSpec, string exceptFile, bool recurseFolders)
        {
            SearchOption searchOption = recurseFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string fileName in Directory.GetFiles(directory, fileNameSpec, searchOption))
            {
                if (!String.Equals(Path.GetFullPath(fileName), Path.GetFullPath(exceptFile),
                                   StringComparison.OrdinalIgnoreCase))
                {
                    DeleteFile(fileName);
                }
            }
        }
    }
}
