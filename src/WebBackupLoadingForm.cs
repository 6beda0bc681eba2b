/*
 * Shows a small progress window that zips an application database file into a dated archive and
 * either uploads it over FTP or mails it as an attachment, depending on which constructor built
 * the form. On load the progress bar is reset and a one-second timer starts. Its first tick stops
 * the timer and runs the chosen transfer. The FTP path runs synchronously and closes the form
 * itself, while the mail path sends asynchronously and leaves closing to the send-completed
 * handler. Manual decides whether message boxes appear, and DialogResult reports OK or Cancel to
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;
using Ionic.Zip;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Setup;
using PersianCalendarUtilities;

namespace EasyFactor.Backup {
    public class WebBackupLoadingForm : LocalForm {
        /// <summary>
        /// Chooses the branch in UploadTimer_Tick; the constructors set only "Ftp" or "Mail".
        /// </summary>
        private string UploadMethod;
        private string SmtpServer;
        private string FtpSite;
        private int Port;
        private bool Ssl;
        private string User;
        private string Pass;
        private bool Manual;
        /// <summary>
        /// Set by either transfer method and read afterwards by the log entries.
        /// </summary>
        private string FileName;
        private string MailSender;
        private string MailReceiver;
        private System.ComponentModel.IContainer Container;
        private ProgressBar LoadingProgress;
        private Timer UploadTimer;
        public WebBackupLoadingForm(string site, string user, string pass, bool manual) {
            InitializeComponent();
            UploadMethod = "Ftp";
            User = user;
            Pass = pass;
            FtpSite = site.ToLower().StartsWith("ftp://") ? site : "ftp://" + site;
            // The trailing slash is required because Upload_To_Web appends the file name directly
            // to the site.
            if (!FtpSite.EndsWith("/")) FtpSite += "/";
            Manual = manual;
        }
        public WebBackupLoadingForm(string smtpServer, int port, bool ssl, string user, string pass, string mailSender, string mailReceiver, bool manual) {
            InitializeComponent();
            UploadMethod = "Mail";
            SmtpServer = smtpServer;
            Port = port;
            Ssl = ssl;
            User = user;
            Pass = pass;
            MailSender = mailSender;
            MailReceiver = mailReceiver;
            Manual = manual;
        }
        private void MainForm_Load(object sender, System.EventArgs e) {
            LoadingProgress.Value = 0;
            // A maximum of 1 lets the mail path mark completion with Value = 1; the FTP path
            // replaces it with the file length.
            LoadingProgress.Maximum = 1;
            UploadTimer.Start();
        }
        private string MakeZipFromFile() {
            // "yyyy_M_d" writes month and day without leading zeros, and two backups made on the
            // same day get the same name.
            string fileName = AppConfiguration.LookupTextOne + "_" + DateTime.Now.ToString("yyyy_M_d") + ".zip";
            using (ZipFile zip = new ZipFile()) {
                string file = Path.Combine(AppConfiguration.AppDirectory, AppConfiguration.LookupTextFive + ".mdb");
                // An empty directory path places the database at the archive root.
                zip.AddFile(file, "");
                // The path is built by plain concatenation, so HostingDirectory must already end
                // with a separator.
                zip.Save(BackupConstant.HostingDirectory + fileName);
            }
            return fileName;
        }
        private void Upload_To_Web(string site, string user, string pass) {
            FileName = MakeZipFromFile();
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(site + FileName);
            request.Credentials = new NetworkCredential(user, pass);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.KeepAlive = true;
            request.UseBinary = true;
            FileStream fs = File.OpenRead(BackupConstant.HostingDirectory + FileName);
            try {
                using (Stream stream = request.GetRequestStream()) {
                    LoadingProgress.Invoke(new MethodInvoker(() => LoadingProgress.Maximum = (int)fs.Length));
                    byte[] buffer = new byte[1024 * 10];
                    int bytesRead;
                    // Copies in 10 KB chunks, and the bar follows fs.Position: a 25,000-byte file
                    // gives values 10240, 20480 and 25000, ending exactly at Maximum.
                    while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0) {
                        stream.Write(buffer, 0, bytesRead);
                        LoadingProgress.Invoke(new MethodInvoker(() => LoadingProgress.Value = (int)fs.Position));
                    }
                }
            } finally {
                // Closes the local zip even when the request stream throws; the exception still
                // reaches the catch in UploadTimer_Tick.
                if (fs != null) fs.Dispose();
            }
        }
        private void Send_To_Mail(string smtpServer, int port, bool ssl, string user, string pass, string sender, string receiver) {
            FileName = MakeZipFromFile();
            MailMessage mail = new MailMessage();
            mail.To.Add(receiver);
            mail.From = new MailAddress(sender);
            // Converts the current date to Persian calendar text with Persian digits, and uses it
            // in both the subject and the body.
            string date = PersianFormatting.ConvertToPersianDigits(PersianFormatting.ToPersianDateText(DateTime.Now));
            mail.Subject = "Database Backup " + AppConfiguration.LookupTextTwo + " - " + date;
            string text = "<p dir='rtl'>" + date + " Sent by " + AppConfiguration.LookupTextTwo + "</p>";
            mail.Body = text;
            mail.IsBodyHtml = true;
            mail.Attachments.Add(new Attachment(BackupConstant.HostingDirectory + FileName));
            SmtpClient SmtpClient = new SmtpClient(smtpServer, port);
            SmtpClient.Credentials = new NetworkCredential(user, pass);
            SmtpClient.EnableSsl = ssl;
            SmtpClient.SendCompleted += Smtp_SendCompleted;
            // SendAsync returns at once and the form stays open. Send errors arrive in
            // Smtp_SendCompleted rather than in the timer's catch.
            SmtpClient.SendAsync(mail, "Email");
        }
        private void Smtp_SendCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            // Switches from the marquee back to blocks and fills the bar, since Value 1 equals
            // Maximum 1.
            LoadingProgress.Style = ProgressBarStyle.Blocks;
            LoadingProgress.Value = 1;
            if (e.Error != null) {
                if (Manual) {
                    MessageBoxFa.Show("Some problem occured during sending mail, please see the error message below:\n\n" + e.Error.Message, "Backup", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                // A failed send closes with Cancel and writes no log entry.
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            Log.Insert(new Log() { Name = Manual ? BackupConstant.Backup : BackupConstant.AutoBackup, Type = LOG_TYPE.BACKUP, Desc = MailReceiver + " - " + FileName + " - " });
            if (Manual) {
                MessageBoxFa.Show("Backup task has been completed successfully.", "Backup", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        private void UploadTimer_Tick(object sender, System.EventArgs e) {
            // Stopping first means the transfer runs only once. The one-second delay lets the
            // window show before the blocking work begins.
            UploadTimer.Stop();
            try {
                switch (UploadMethod) {
                    case "Ftp":
                        Upload_To_Web(FtpSite, User, Pass);
                        Log.Insert(new Log() { Name = Manual ? BackupConstant.Backup : BackupConstant.AutoBackup, Type = LOG_TYPE.BACKUP, Desc = FtpSite + FileName });
                        if (Manual) {
                            MessageBoxFa.Show("Backup task has been completed successfully.", "Backup", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        }
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    case "Mail":
                        // Mail gives no byte-level progress, so an indeterminate marquee is shown
                        // instead.
                        LoadingProgress.Style = ProgressBarStyle.Marquee;
                        Send_To_Mail(SmtpServer, Port, Ssl, User, Pass, MailSender, MailReceiver);
                        break;
                }
            }
            catch (Exception) {
                // Covers zip creation, every FTP failure and synchronous mail setup errors with
                // one generic message.
                if (Manual) {
                    MessageBoxFa.Show("Some problem occured during connecting to the remote host.", "Backup", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        /// <summary>
        /// The timer is created in Container, so disposing the form also releases it.
        /// </summary>
        private void InitializeComponent() {
            Container = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBackupLoadingForm));
            LoadingProgress = new ProgressBar();
            UploadTimer = new System.Windows.Forms.Timer(Container);
            SuspendLayout();
            // 
            // LoadingProgress
            // 
            LoadingProgress.Dock = DockStyle.Fill;
            LoadingProgress.Location = new System.Drawing.Point(0, 0);
            LoadingProgress.Name = "LoadingProgress";
            LoadingProgress.Size = new System.Drawing.Size(384, 41);
            LoadingProgress.Step = 1;
            LoadingProgress.TabIndex = 2;
            // 
            // UploadTimer
            // 
            UploadTimer.Interval = 1000;
            UploadTimer.Tick += new System.EventHandler(UploadTimer_Tick);
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 41);
            ControlBox = false;
            Controls.Add(LoadingProgress);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainForm";
            Text = "در حال اتصال به سرور";
            Load += new System.EventHandler(MainForm_Load);
            ResumeLayout(false);
        }
        protected override void Dispose(bool disposing) {
            // Disposing the container stops and frees the upload timer.
            if (disposing && Container != null) {
                Container.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
