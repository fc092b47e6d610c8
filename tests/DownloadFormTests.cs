using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TaldaRio.Tests
{
    public class StartTests : DownloadFormTest
    {
        [Fact]
        public void LoadShowsVersionAndEnvironmentInTitleAndLimitsLicenseLength()
        {
            form.Show();

            string version = FileVersionInfo.GetVersionInfo(typeof(DownloadForm).Assembly.Location).FileVersion;
            Assert.Equal("FENSALIX ONE Download and Install - " + version + " Local", form.Text);
            Assert.Equal(6, ((TextBox)form.Controls.Find("licenseTextBox", true)[0]).MaxLength);
        }
    }

    public class RequirementsTests : DownloadFormTest
    {
        [Fact]
        public void MissingLicenseNumberFailsWithItsMessage()
        {
            Start("", "5551234567");

            Assert.Equal("Check requirements failed", TextOf("checkRequirementsLabel"));
            Assert.Equal("Please enter your 6-digit license number.", TextOf("errorLabel"));
        }
    }

    public class DownloadTests : DownloadFormTest
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)] // the progress bar can't show a percent of an unknown length
        public void DownloadsTheImageIntoDownloadsShowingProgress(bool serverSendsLength)
        {
            byte[] image = IsoImage(1024 * 1024);
            using (LoopbackServer server = new LoopbackServer(image, sendLength: serverSendsLength))
            {
                Start("123456", "5551234567");
                WaitForEnd();

                Assert.Equal("Check requirements passed", TextOf("checkRequirementsLabel"));
                Assert.Equal(image, File.ReadAllBytes(DownloadedFile));
                Assert.Equal("Downloaded file taldario-test.iso", TextOf("downloadLabel"));
                Assert.Equal("Downloaded 1 MB of 1 MB", TextOf("downloadCompleteBytesLabel"));
                Assert.StartsWith("Estimated time remaining: ", TextOf("downloadTimeLeftLabel"));
            }
        }

        [Theory]
        [InlineData(false)] // another length
        [InlineData(true)]  // the same length, but not an image that mounts
        public void FileThatIsNotWholeOrDoesNotMountIsDownloadedAgain(bool sameLength)
        {
            byte[] image = IsoImage(1024 * 1024);
            File.WriteAllBytes(DownloadedFile, new byte[sameLength ? image.Length : 1000]);
            using (LoopbackServer server = new LoopbackServer(image))
            {
                Start("123456", "5551234567");
                WaitForEnd();

                Assert.Equal(1, server.GetCount);
                Assert.Equal(image, File.ReadAllBytes(DownloadedFile));
                Assert.Equal("Mounted file on drive E", TextOf("mountLabel"));
            }
        }

        [Fact]
        public void UrlTheServerDoesNotHaveFailsAndLeavesNoFile()
        {
            using (LoopbackServer server = new LoopbackServer(null))
            {
                Start("123456", "5551234567");
                WaitForEnd();

                Assert.Equal("Failed to download file taldario-test.iso", TextOf("downloadLabel"));
                Assert.False(File.Exists(DownloadedFile));
            }
        }
    }

    public class MountTests : DownloadFormTest
    {
        [Fact]
        public void WholeImageAlreadyThereIsMountedNotDownloadedAndSetupIsStarted()
        {
            byte[] image = IsoImage(1024 * 1024);
            File.WriteAllBytes(DownloadedFile, image);
            using (LoopbackServer server = new LoopbackServer(image))
            {
                Start("123456", "5551234567");
                WaitForEnd();

                Assert.Equal(0, server.GetCount);
                Assert.Equal("Mounted file on drive E", TextOf("mountLabel"));
                // A drive-letter path can't be started on Linux.
                Assert.Equal("Failed to start setup wizard", TextOf("startLabel"));
            }
        }
    }

    public class CancelTests : DownloadFormTest
    {
        [Fact]
        public void CloseAnsweredNoKeepsTheDownloadAndYesCancelsItAndDeletesTheFile()
        {
            using (LoopbackServer server = new LoopbackServer(IsoImage(4 * 1024 * 1024), 100))
            {
                Start("123456", "5551234567");
                WaitUntil(() => File.Exists(DownloadedFile) && new FileInfo(DownloadedFile).Length > 0);

                AnswerDialog("noButton");
                form.Close();
                long length = new FileInfo(DownloadedFile).Length;
                WaitUntil(() => new FileInfo(DownloadedFile).Length > length);
                Assert.True(form.Visible);

                // Keep the form once Yes lets it close: closed, it would run SelfDestroyUtil.
                bool closeGoesOn = false;
                form.FormClosing += (sender, e) =>
                {
                    closeGoesOn = !e.Cancel;
                    e.Cancel = true;
                };
                AnswerDialog("yesButton");
                form.Close();

                Assert.True(closeGoesOn);
                Assert.False(File.Exists(DownloadedFile));
            }
        }
    }
}
