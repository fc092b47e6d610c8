using System;
using System.IO;

namespace TaldaRio.HelperClasses
{
    public static class KnownFolderUtil
    {
        public enum KnownFolder
        {
            Downloads
        }

        /// <summary>
        /// The known folder in the user's profile folder, as Windows and Mono both lay it out.
        /// </summary>
        public static string GetPath(KnownFolder knownFolder)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                knownFolder.ToString());
        }
    }
}
