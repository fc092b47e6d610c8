/*
 * Runs a download-and-install flow in a WinForms window. Start checks the requirements, then
 * reuses the file if it was already downloaded and mounts it; otherwise it downloads the file
 * asynchronously with WebClient, mounts the image and runs setup.exe from the mounted drive. Each
 * step shows a label and picture box that go from an arrow to a tick or a cross. All of this runs
 * on the UI thread, so the helpers pump messages with Application.DoEvents and short sleeps to let
 * each change paint. The destination path and start time ride in the WebClient QueryString so the
 * event handlers can read them. After the form closes, a self-destroy process is started for the
 * executable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TaldaRio.HelperClasses;
using Microsoft.Win32;

namespace TaldaRio
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Assigned in DownloadFile and set back to null by the completion handler, so it is
        /// non-null only while a download is pending; FormClosing waits on this.
        /// </summary>
        WebClient webClientDownload = null;
        /// <summary>
        /// Set just before RunSetup closes the form, so FormClosing skips the cancel prompt.
        /// </summary>
        bool isSetupStarted = false;

        public DownloadForm()
        {
            InitializeComponent();
        }

        private void DownloadForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's MaxLength of 6 with the length that BusinessLogicUtil
            // requires.
            licenseTextBox.MaxLength = BusinessLogicUtil.GetLicenseFieldRequiredLength();

            // Hides every step row at load; this call alone blocks for about 1.6 seconds of
            // sleeps.
            this.ResetControls();

            string appVersion = FileVersionInfo.GetVersionInfo(
                System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

            // Appends the file version and the environment string to the designer title, as "title
            // - version env".
            this.Text = String.Format("{0} - {1} {2}", this.Text, appVersion, HttpUtil.GetEnvironmentString());
        }

        /// <summary>
        /// ProgressBar.Value throws outside Minimum..Maximum, which default to 0..100; callers pass
        /// whole percentages in that range.
        /// </summary>
        private void SetProgressBarShow(int percent)
        {
            if (this.downloadProgressBar.Visible == false)
            {
                this.downloadProgressBar.Visible = true;
            }
            this.downloadProgressBar.Value = percent;
        }

        private void SetProgressBarHide(int percent=0)
        {
            this.downloadProgressBar.Visible = false;
            this.downloadProgressBar.Value = percent;
        }

        /// <summary>
        /// The DoEvents and 100 ms sleep make each status change paint and stay visible briefly,
        /// because the surrounding work blocks the UI thread.
        /// </summary>
        private void SetPictureBoxShow(PictureBox pictureBox, Image image)
        {
            pictureBox.Visible = true;
            pictureBox.Image = image;
            Application.DoEvents();
            Thread.Sleep(100);
        }

        private void SetPictureBoxHide(PictureBox pictureBox, Image image = null)
        {
            pictureBox.Visible = false;
            pictureBox.Image = image;
            Application.DoEvents();
            Thread.Sleep(100);
        }

        private void SetLabelTextShow(Label label, string text)
        {
            label.Visible = true;
            label.Text = text;
        }

        private void SetLabelTextHide(Label label, string text = "")
        {
            label.Visible = false;
            label.Text = text;
        }

        /// <summary>
        /// The cancel button is left alone, so the user can still close the form while the other
        /// inputs are disabled.
        /// </summary>
        private void EnableControls(bool enable)
        {
            this.licenseTextBox.Enabled = enable;
            this.phoneNumberMaskedTextBox.Enabled = enable;
            this.startButton.Enabled = enable;
            Application.DoEvents();
        }

        /// <summary>
        /// Sleep total: 200 ms from SetErrorMessage, 400 ms from the four picture boxes and 1000 ms
        /// here, about 1.6 s per reset.
        /// </summary>
        private void ResetControls()
        {
            this.SetLabelTextHide(this.checkRequirementsLabel);
            this.SetLabelTextHide(this.downloadLabel);
            this.SetLabelTextHide(this.mountLabel);
            this.SetLabelTextHide(this.startLabel);
            this.SetProgressBarHide(0);
            this.SetLabelTextHide(this.downloadCompleteBytesLabel);
            this.SetLabelTextHide(this.downloadTimeLeftLabel);
            this.SetErrorMessage(null);
            this.SetPictureBoxHide(this.checkPictureBox);
            this.SetPictureBoxHide(this.downloadPictureBox);
            this.SetPictureBoxHide(this.mountPictureBox);
            this.SetPictureBoxHide(this.startPictureBox);
            Application.DoEvents();
            Thread.Sleep(1000);
        }

        private void WebClient_DownloadProgressChanged(
            object sender, DownloadProgressChangedEventArgs e)
        {
            // A total of -1 or 0 (no length from the server) gives 0%. Example: 50,000,000 of
            // 200,000,000 bytes gives 25.0, and the bar shows 25.
            double percentDownloaded = e.TotalBytesToReceive <= 0 ? 0 : 100.0 * e.BytesReceived / e.TotalBytesToReceive;
            // The cast truncates, so 99.9% still counts as unfinished; the static byte format is
            // used only once the received bytes reach the total.
            bool isFinished = (int)percentDownloaded == 100;
            SetProgressBarShow((int)percentDownloaded);

            string strBytesReceived = isFinished
                ? DownloadUtil.FormatBytesStatic(e.BytesReceived)
                : DownloadUtil.FormatBytesDynamic(e.BytesReceived);
            string strBytesTotal = DownloadUtil.FormatBytesStatic(e.TotalBytesToReceive);
            string bytesReceivedMessage = String.Format("Downloaded {0} of {1}", strBytesReceived, strBytesTotal);
            SetLabelTextShow(downloadCompleteBytesLabel, bytesReceivedMessage);

            // Calculate estimated time remaining.

            string strStartTime = ((WebClient)sender).QueryString["StartTime"];
            // Parses the round-trip "O" string that DownloadFile stored, so the format must match
            // there.
            DateTime startTime = DateTime.ParseExact(strStartTime, "O", CultureInfo.InvariantCulture);
            TimeSpan usedTime = (DateTime.Now - startTime);
            // With no time elapsed yet, 0 bytes / 0 s gives NaN; the !(x > 0) test below rejects
            // NaN as well as zero.
            double bytesDownloadedPerSecond = e.BytesReceived / usedTime.TotalSeconds;

            // Without a length from the server, or a speed (no bytes yet), there is no estimate.

            if (e.TotalBytesToReceive <= 0 || !(bytesDownloadedPerSecond > 0))
            {
                return;
            }

            // Example: 150,000,000 bytes left at 1,000,000 B/s gives 150 s, shown as "00:02:30";
            // hours come from TotalHours, so they can exceed 23.
            TimeSpan estimatedTime =
                TimeSpan.FromSeconds(Math.Ceiling((e.TotalBytesToReceive - e.BytesReceived) / bytesDownloadedPerSecond));

            // Display estimated time remaining.

            string timeLeftMessage = String.Format(@"Estimated time remaining: {0:00}:{1:mm\:ss}", (int)estimatedTime.TotalHours, estimatedTime);
            SetLabelTextShow(downloadTimeLeftLabel, timeLeftMessage);
        }

        private void WebClient_DownloadFileCompleted(
            object sender, AsyncCompletedEventArgs e)
        {
            string fullDestFileName = String.Empty;
            string destFileNameOnly = String.Empty;

            try
            {
                // Get the file name from the query string.

                fullDestFileName = ((WebClient)sender).QueryString["FileName"];
                destFileNameOnly = Path.GetFileName(fullDestFileName);
                // Clearing the field here is what releases the wait loop in
                // DownloadForm_FormClosing after a cancel.
                webClientDownload = null;

                if (e.Cancelled || e.Error != null)
                {
                    // The download was canceled or had a problem, so delete the file.

                    if (File.Exists(fullDestFileName))
                    {
                        // Any mount of the image is removed before the partial or failed file is
                        // deleted.
                        IsoMountUtil.Dismount(fullDestFileName);
                        FileSystemUtil.DeleteFile(fullDestFileName);
                    }
                    if (e.Cancelled)
                    {
                        // A user cancel just clears the rows; the finally block still re-enables
                        // the inputs.
                        this.ResetControls();
                        return;
                    }
                    else
                    {
                        // Thrown so the catch below shows the cross and a generic message; the
                        // underlying e.Error text is not displayed.
                        throw new WebException(String.Format("Error downloading file {0}", destFileNameOnly));
                    }
                }

                // Download completed, so alert users.

                EnableControls(false);
                SetProgressBarShow(100);
                SetLabelTextShow(downloadLabel, String.Format("Downloaded file {0}", destFileNameOnly));
                SetPictureBoxShow(downloadPictureBox, Bitmaps.Tick);

                // Mount the FENSALIX ONE install file.

                char mountedDriveLetter = '\0';
                // Passing false makes a failed mount show a cross and an error instead of hiding
                // the row, since no further download follows here.
                bool mountSuccessful = this.MountFile(fullDestFileName, false, out mountedDriveLetter);
                if (mountSuccessful == false)
                {
                    return;
                }

                // Run the setup program on the mounted drive.

                this.RunSetup(mountedDriveLetter);

            }
            catch (Exception exception)
            {
                SetLabelTextShow(downloadLabel, String.Format("Failed to download file {0}", destFileNameOnly));
                SetPictureBoxShow(downloadPictureBox, Bitmaps.Cross);
                SetErrorMessage("Error downloading file. Please cancel and try again.");
            }
            finally
            {
                // Runs on every path, including after the setup has started and the form is
                // closing, because StartButton_Click left the inputs disabled while the download
                // ran.
                EnableControls(true);
            }
        }

        /// <summary>
        /// Returns as soon as the async download starts; the rest of the flow continues in
        /// WebClient_DownloadFileCompleted.
        /// </summary>
        public void DownloadFile(string sourceFileName, string destFileName)
        {
            SetLabelTextShow(downloadLabel, String.Format("Downloading file {0}", Path.GetFileName(destFileName)));
            SetPictureBoxShow(downloadPictureBox, Bitmaps.ArrowRight);

            using (webClientDownload = new WebClient())
            {
                // Save the file name in the query string.

                webClientDownload.QueryString.Add("FileName", destFileName);
                // The start time is stored in the round-trip format that the progress handler
                // parses to work out speed.
                webClientDownload.QueryString.Add("StartTime", DateTime.Now.ToString("O"));

                // Attach the events.

                webClientDownload.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                webClientDownload.DownloadFileCompleted += WebClient_DownloadFileCompleted;

                // Download the file.

                webClientDownload.DownloadFileAsync(new Uri(sourceFileName), destFileName);
            }
        }

        /// <summary>
        /// Always clears the previous error first; a null or empty message leaves the error row
        /// hidden.
        /// </summary>
        private void SetErrorMessage(string errorMessage)
        {
            SetLabelTextHide(this.errorLabel);
            SetPictureBoxHide(this.errorPictureBox);

            Application.DoEvents();
            Thread.Sleep(100);

            if (!String.IsNullOrEmpty(errorMessage))
            {
                SetLabelTextShow(this.errorLabel, errorMessage);
                SetPictureBoxShow(this.errorPictureBox, Bitmaps.Exclamation);
            }
        }

        /// <summary>
        /// Both out values come from BusinessLogicUtil.CheckRequirements; a null or empty error
        /// string means the check passed.
        /// </summary>
        private bool CheckRequirements(out string fullSourceUrl, out string fullDestFileName)
        {
            var destFolderPath = KnownFolderUtil.GetPath(KnownFolderUtil.KnownFolder.Downloads);

            // Display start of check requirements.

            SetLabelTextShow(this.checkRequirementsLabel, "Checking requirements");
            SetPictureBoxShow(this.checkPictureBox, Bitmaps.ArrowRight);

            // Check business logic.

            string errorMessage = BusinessLogicUtil.CheckRequirements(
                this.licenseTextBox.Text, this.phoneNumberMaskedTextBox.Text, destFolderPath,
                out fullSourceUrl, out fullDestFileName);

            bool result = String.IsNullOrEmpty(errorMessage);
            if (result)
            {
                // Display success of check requirements.

                SetLabelTextShow(this.checkRequirementsLabel, "Check requirements passed");
                SetPictureBoxShow(this.checkPictureBox, Bitmaps.Tick);
            }
            else
            {
                // Display failure of check requirements.

                SetLabelTextShow(this.checkRequirementsLabel, "Check requirements failed");
                SetPictureBoxShow(this.checkPictureBox, Bitmaps.Cross);
                SetErrorMessage(errorMessage);
            }

            return result;
        }

        /// <summary>
        /// On false the arrow stays showing "Downloading", because the caller starts the real
        /// download next.
        /// </summary>
        private bool DownloadFileExists(string fullDestFileName, string fullSourceUrl)
        {
            // Display start of download.

            SetLabelTextShow(this.downloadLabel, String.Format("Downloading file {0}", Path.GetFileName(fullDestFileName)));
            SetPictureBoxShow(this.downloadPictureBox, Bitmaps.ArrowRight);

            bool result = HttpUtil.CheckIfFileAlreadyDownloaded(fullDestFileName, fullSourceUrl);
            if (result)
            {
                // Display success of download.

                SetLabelTextShow(this.downloadLabel, String.Format("Downloaded file {0}", Path.GetFileName(fullDestFileName)));
                SetPictureBoxShow(this.downloadPictureBox, Bitmaps.Tick);
            }
            return result;
        }

        /// <summary>
        /// The flag picks the failure display: when true the caller will download again, so the row
        /// is silently hidden; when false a cross and an error are shown.
        /// </summary>
        private bool MountFile(string fullDestFileName, bool mountingFileBeforeDownloadingFile, out char mountedDriveLetter)
        {
            mountedDriveLetter = '\0';

            // Display start of mount.

            SetLabelTextShow(this.mountLabel, "Mounting file");
            SetPictureBoxShow(this.mountPictureBox, Bitmaps.ArrowRight);

            bool result = IsoMountUtil.Mount(fullDestFileName, ref mountedDriveLetter);
            if (result)
            {
                // Display success of mount.

                SetLabelTextShow(this.mountLabel, String.Format("Mounted file on drive {0}", mountedDriveLetter));
                SetPictureBoxShow(this.mountPictureBox, Bitmaps.Tick);
            }
            else if (mountingFileBeforeDownloadingFile)
            {
                // The file will be downloaded again, so hide the mount status.

                SetLabelTextHide(this.mountLabel);
                SetPictureBoxHide(this.mountPictureBox);
            }
            else 
            {
                SetLabelTextShow(this.mountLabel, "Failed to mount file");
                SetPictureBoxShow(this.mountPictureBox, Bitmaps.Cross);
                SetErrorMessage("Error mounting drive. Please cancel and try again.");
            }
            return result;
        }

        private bool RunSetup(char mountDrive)
        {
            string setupProgram = "setup.exe";
            // Example: drive 'E' gives "E:\setup.exe", run with the argument "Setup".
            string setupProgramFullPath = mountDrive + ":\\" + setupProgram;
            string setupArguments = "Setup";

            // Display start of setup.

            SetLabelTextShow(this.startLabel, "Starting setup wizard");
            SetPictureBoxShow(this.startPictureBox, Bitmaps.ArrowRight);

            // A return value of 0 from ProcessUtil.RunProgram counts as a successful start.
            bool result = ProcessUtil.RunProgram(setupProgramFullPath, setupArguments) == 0;
            if (result)
            {
                // Display success of setup.

                SetLabelTextShow(this.startLabel, String.Format("Started {0}", setupProgramFullPath));
                SetPictureBoxShow(this.startPictureBox, Bitmaps.Tick);

                // Close the form and automatically the program will exit.

                isSetupStarted = true;
                // isSetupStarted must be set before Close, or FormClosing would ask the user to
                // confirm a cancel.
                this.Close();
            }
            else
            {
                SetLabelTextShow(this.startLabel, "Failed to start setup wizard");
                SetPictureBoxShow(this.startPictureBox, Bitmaps.Cross);
                SetErrorMessage("Error starting setup wizard. Please cancel and try again.");
            }
            return result;
        }

        private void LicenseTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking a key as handled drops it, so typing accepts only digits and control keys
            // such as Backspace.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            string fullSourceUrl;
            string fullDestFileName;
            // Set once an async download starts, so the inputs stay disabled until the completion
            // handler re-enables them.
            bool needsEnableControls = false;

            try
            {
                this.EnableControls(false);
                this.ResetControls();

                if (!this.CheckRequirements(out fullSourceUrl, out fullDestFileName))
                {
                    return;
                }

                char mountDrive;
                // The short-circuit runs MountFile only when a downloaded file already exists.
                // Either a missing file or a failed mount of an existing one leads to a fresh
                // download.
                if (!this.DownloadFileExists(fullDestFileName, fullSourceUrl) ||
                    !this.MountFile(fullDestFileName, true, out mountDrive))
                {
                    needsEnableControls = true;
                    // Removes any mount of the existing image before DownloadFile writes over that
                    // path.
                    IsoMountUtil.Dismount(fullDestFileName);
                    this.DownloadFile(fullSourceUrl, fullDestFileName);
                    return;
                }
                this.RunSetup(mountDrive);
            }
            catch (Exception exception)
            {
                // Any exception from the steps above shows its own message in the error row.
                SetErrorMessage(exception.Message);
            }
            finally
            {
                if (!needsEnableControls)
                {
                    this.EnableControls(true);
                }
            }
        }
        
        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once the setup has started, the form closes without a prompt.
            if (isSetupStarted == false)
            {
                var messageBox = new MessageBoxForm("Are you sure you want to cancel the download?");
                if (messageBox.ShowDialog() == DialogResult.No)
                {
                    // Cancelling the close keeps the form and any running download alive.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (webClientDownload != null)
                    {
                        webClientDownload.CancelAsync();

                        // Let the cancelled download delete its file before the program exits.

                        while (webClientDownload != null)
                        {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        
        private void DownloadForm_Closed(object sender, FormClosedEventArgs e)
        {
            // Runs after every close, whether the setup started or the user cancelled.
            SelfDestroyUtil.RunSelfDestroyProcess(Application.ExecutablePath);
        }
        
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Close goes through DownloadForm_FormClosing, so the confirmation prompt and any
            // download cancel still apply.
            this.Close();
        }
    }
}
