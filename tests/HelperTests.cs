using System;
using System.IO;
using System.Threading;
using TaldaRio.HelperClasses;
using Xunit;

namespace TaldaRio.Tests
{
    public sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string File(string name)
        {
            string fileName = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
            System.IO.File.WriteAllText(fileName, name);
            return fileName;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    public class CheckRequirementsTests
    {
        [Theory]
        [InlineData("12345", "(555) 123-4567", true, "Please enter your 6-digit license number.")]
        [InlineData("123456", "(555) 123-45", true, "Please enter your complete phone number.")]
        [InlineData("123456", "(555) 123-4567", false, "The download folder {0} does not exist.")]
        public void FailsWithItsMessage(string licenseNumber, string phoneNumber, bool folderExists, string message)
        {
            using (TempFolder folder = new TempFolder())
            {
                string destFolderPath = folderExists ? folder.Path : System.IO.Path.Combine(folder.Path, "missing");
                string fullSourceUrl;
                string fullDestFileName;

                Assert.Equal(String.Format(message, destFolderPath), BusinessLogicUtil.CheckRequirements(
                    licenseNumber, phoneNumber, destFolderPath, out fullSourceUrl, out fullDestFileName));
            }
        }
    }

    public class ProcessUtilTests
    {
        [Fact]
        public void RunProgramStartsAProgramWithItsArgumentsAndReportsAMissingOne()
        {
            using (TempFolder folder = new TempFolder())
            {
                string created = Path.Combine(folder.Path, "started");

                Assert.Equal(0, ProcessUtil.RunProgram("touch", "\"" + created + "\""));
                SpinWait.SpinUntil(() => File.Exists(created), 10000);
                Assert.True(File.Exists(created));

                Assert.NotEqual(0, ProcessUtil.RunProgram(Path.Combine(folder.Path, "setup.exe"), "Setup"));
            }
        }
    }

    public class SelfDestroyTests
    {
        [Fact]
        public void DeletesTheOtherCopiesAndWritesTheScriptIntoTheCurrentFolder()
        {
            string currentDirectory = Directory.GetCurrentDirectory();
            using (TempFolder folder = new TempFolder())
            {
                string program = Path.Combine(folder.Path, "TaldaRio.exe");
                File.Copy(typeof(DownloadForm).Assembly.Location, program);
                string oldCopy = folder.File("TaldaRio-old.exe");
                string otherCopy = folder.File("TaldaRio2.exe");
                string unrelated = folder.File("notes.txt");
                Directory.SetCurrentDirectory(folder.Path);
                try
                {
                    SelfDestroyUtil.RunSelfDestroyProcess(program);
                }
                finally
                {
                    Directory.SetCurrentDirectory(currentDirectory);
                }

                Assert.False(File.Exists(oldCopy));
                Assert.False(File.Exists(otherCopy));
                Assert.True(File.Exists(program));
                Assert.True(File.Exists(unrelated));
                Assert.Contains("SET \"FILETODELETE=" + program + "\"",
                    File.ReadAllText(Path.Combine(folder.Path, "TaldaRio-SelfDelete.bat")));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DeleteFilesLeavesSubfoldersAloneUnlessRecursing(bool recurseFolders)
        {
            using (TempFolder folder = new TempFolder())
            {
                string kept = folder.File("TaldaRio.exe");
                string top = folder.File("TaldaRio-old.exe");
                string nested = folder.File(Path.Combine("sub", "TaldaRio-old.exe"));

                FileSystemUtil.DeleteFiles(folder.Path, "TaldaRio*.exe", kept, recurseFolders);

                Assert.True(File.Exists(kept));
                Assert.False(File.Exists(top));
                Assert.Equal(!recurseFolders, File.Exists(nested));
            }
        }
    }
}
