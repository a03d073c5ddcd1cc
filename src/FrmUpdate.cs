/*
 * Downloads the file at the given URL into the application's startup folder once the form is
 * shown, mirroring progress in the bar and label and closing itself when done. The caller reads
 * IsFinished after the form closes to learn whether the download succeeded; an error or a user
 * close leaves it false. Closing while busy cancels the WebClient transfer, and its completion
 * handler then returns without closing again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace CardPlatClient
{
    public partial class FrmUpdate : Form
    {
        private string url;
        private WebClient client;

        /// <summary>
        /// 下载是否已完成
        /// </summary>
        public bool IsFinished { get; private set; }

        public FrmUpdate(string url)
        {
            InitializeComponent();
            this.url = url;
        }

        private void FrmUpdate_Shown(object sender, EventArgs e)
        {
            try
            {
                Uri uri = new Uri(url);
                // The saved file keeps the last segment of the URL path, so a URL ending in
                // /a/setup.exe saves as setup.exe next to the program.
                string fileName = Path.GetFileName(uri.LocalPath);
                string savePath = Path.Combine(Application.StartupPath, fileName);

                client = new WebClient();
                client.DownloadProgressChanged += client_DownloadProgressChanged;
                client.DownloadFileCompleted += client_DownloadFileCompleted;
                // The client is created on the UI thread, so its events are raised there and the
                // handlers can update controls directly.
                client.DownloadFileAsync(uri, savePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBarDownload.Value = e.ProgressPercentage;
            lblProgress.Text = "正在下载：" + e.ProgressPercentage + "%";
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The only CancelAsync call is in FormClosing, so the form is already closing and must
            // not call Close again.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                progressBarDownload.Value = 100;
                lblProgress.Text = "下载完成：100%";
                IsFinished = true;
            }
            this.Close();
        }

        private void FrmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (client != null && client.IsBusy)
            {
                client.CancelAsync();
            }
        }
    }
}
