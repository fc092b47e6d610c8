using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the Downloads folder, the settings and PATH, and drive forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaldaRio.Tests
{
    /// <summary>
    /// Serves one installer image at every path of the settings' loopback address (404 when the
    /// content is null), answering HEAD with its length (unless told not to send it) and GET with
    /// its bytes, in chunks with a pause.
    /// </summary>
    public sealed class LoopbackServer : IDisposable
    {
        private const int ChunkSize = 64 * 1024;
        private readonly HttpListener listener = new HttpListener();
        private readonly byte[] content;
        private readonly int chunkPauseMilliseconds;
        private readonly bool sendLength;
        private int getCount;

        public LoopbackServer(byte[] content, int chunkPauseMilliseconds = 10, bool sendLength = true)
        {
            this.content = content;
            this.chunkPauseMilliseconds = chunkPauseMilliseconds;
            this.sendLength = sendLength;
            Uri url = new Uri(ConfigurationManager.AppSettings["InstallerUrl"]);
            listener.Prefixes.Add(url.GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int GetCount
        {
            get { return getCount; }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(state => Answer(context));
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                if (content == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    if (sendLength)
                    {
                        context.Response.ContentLength64 = content.Length;
                    }
                    if (context.Request.HttpMethod == "GET")
                    {
                        Interlocked.Increment(ref getCount);
                        for (int offset = 0; offset < content.Length; offset += ChunkSize)
                        {
                            context.Response.OutputStream.Write(content, offset, Math.Min(ChunkSize, content.Length - offset));
                            Thread.Sleep(chunkPauseMilliseconds);
                        }
                    }
                }
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away: a cancelled download.
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>
    /// A DownloadForm as Program creates it, the user's Downloads folder, the tests' settings
    /// (App.config: the image on a loopback server) and stubs/ first on PATH.
    /// </summary>
    public abstract class DownloadFormTest : IDisposable
    {
        protected static readonly string DownloadsFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
        protected static readonly string DownloadedFile = Path.Combine(DownloadsFolder, "taldario-test.iso");
        protected readonly DownloadForm form = new DownloadForm();

        static DownloadFormTest()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        protected DownloadFormTest()
        {
            Directory.CreateDirectory(DownloadsFolder);
            File.Delete(DownloadedFile);
        }

        /// <summary>An ISO 9660 image: the CD001 mark at byte 32769, random bytes around it.</summary>
        protected static byte[] IsoImage(int length)
        {
            byte[] image = new byte[length];
            new Random(length).NextBytes(image);
            new byte[] { 1, (byte)'C', (byte)'D', (byte)'0', (byte)'0', (byte)'1' }.CopyTo(image, 32768);
            return image;
        }

        protected string TextOf(string controlName)
        {
            return form.Controls.Find(controlName, true)[0].Text;
        }

        protected void Start(string licenseNumber, string phoneNumber)
        {
            form.Show();
            form.Controls.Find("licenseTextBox", true)[0].Text = licenseNumber;
            form.Controls.Find("phoneNumberMaskedTextBox", true)[0].Text = phoneNumber;
            ((Button)form.Controls.Find("startButton", true)[0]).PerformClick();
        }

        /// <summary>Waits until Start is enabled again: the job has ended.</summary>
        protected void WaitForEnd()
        {
            WaitUntil(() => form.Controls.Find("startButton", true)[0].Enabled);
        }

        protected static void WaitUntil(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Clicks the named button of the confirmation dialog once it is shown.</summary>
        protected static void AnswerDialog(string buttonName)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                MessageBoxForm dialog = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Dispose();
                    ((Button)dialog.Controls.Find(buttonName, true)[0]).PerformClick();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Disposed, not closed: closing asks for confirmation and, once closed, runs
            // SelfDestroyUtil on the test host's own program.
            form.Dispose();
            File.Delete(DownloadedFile);
        }
    }
}
