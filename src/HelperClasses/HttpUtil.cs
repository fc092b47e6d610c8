using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace TaldaRio.HelperClasses
{
    public static class HttpUtil
    {
        public static string GetEnvironmentString()
        {
            return ConfigurationManager.AppSettings["Environment"] ?? String.Empty;
        }

        /// <summary>
        /// True when the local file is as long as the file the server holds at the URL.
        /// </summary>
        public static bool CheckIfFileAlreadyDownloaded(string fullDestFileName, string fullSourceUrl)
        {
            if (!File.Exists(fullDestFileName))
            {
                return false;
            }

            WebRequest request = WebRequest.Create(fullSourceUrl);
            request.Method = "HEAD";
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    return response.ContentLength == new FileInfo(fullDestFileName).Length;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
