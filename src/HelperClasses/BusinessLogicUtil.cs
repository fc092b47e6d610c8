using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace TaldaRio.HelperClasses
{
    public static class BusinessLogicUtil
    {
        private const int LicenseFieldRequiredLength = 6;
        private const int PhoneNumberRequiredDigits = 10;

        public static int GetLicenseFieldRequiredLength()
        {
            return LicenseFieldRequiredLength;
        }

        /// <summary>
        /// Returns an empty string when the requirements hold, else the message to show.
        /// </summary>
        public static string CheckRequirements(string licenseNumber, string phoneNumber, string destFolderPath,
            out string fullSourceUrl, out string fullDestFileName)
        {
            fullSourceUrl = null;
            fullDestFileName = null;

            if (licenseNumber.Length != LicenseFieldRequiredLength)
            {
                return String.Format("Please enter your {0}-digit license number.", LicenseFieldRequiredLength);
            }

            // The masked text box keeps its literals, so count the digits typed.
            if (phoneNumber.Count(char.IsDigit) != PhoneNumberRequiredDigits)
            {
                return "Please enter your complete phone number.";
            }

            if (!Directory.Exists(destFolderPath))
            {
                return String.Format("The download folder {0} does not exist.", destFolderPath);
            }

            fullSourceUrl = ConfigurationManager.AppSettings["InstallerUrl"];
            fullDestFileName = Path.Combine(destFolderPath, Path.GetFileName(new Uri(fullSourceUrl).LocalPath));
            return String.Empty;
        }
    }
}
