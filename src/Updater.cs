/*
 * Runs a client update in a WinForms window whose load event starts one worker thread. That thread
 * reads settings from the command line, picks English or Bulgarian text, waits until no
 * IxterelClient process runs, lists the files in an FTP folder, copies the matching local files
 * into a temporary backup folder, then downloads each listed file over its local copy. If a
 * download fails, the backup is copied back and files that did not exist before are deleted. Every
 * UI change from the worker goes through helper methods that marshal onto the UI thread, and the
 * temporary folder is removed at the end unless the restore itself failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace VelriVia
{
    /// <summary>
    /// The VelriVia main form
    /// </summary>
    public class Updater : Form
    {
        private System.Windows.Forms.ProgressBar pb_progress;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_commonMessage;
        private System.Windows.Forms.Label lbl_statusLabel;
        private System.Windows.Forms.Label lbl_statusMessage;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label lbl_subMessage;

        /// <summary>
        /// Folder holding the executable, with a trailing backslash; set by Initialize and used as
        /// the target of every copy and download.
        /// </summary>
        private string workingFolder;
        /// <summary>
        /// Backup folder inside workingFolder; set by Initialize, so CreateBackup, RevertChanges
        /// and CleanUp rely on Initialize having run first.
        /// </summary>
        private string tempDir;

        /// <summary>
        /// Set when copying the backup back fails, so CleanUp keeps the backup folder on disk
        /// instead of deleting it.
        /// </summary>
        private bool restoreFailed = false;
        private bool errorOcucred = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Updater));
            this.pb_progress = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_commonMessage = new System.Windows.Forms.Label();
            this.lbl_statusLabel = new System.Windows.Forms.Label();
            this.lbl_statusMessage = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.lbl_subMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_progress
            // 
            this.pb_progress.Location = new System.Drawing.Point(12, 83);
            this.pb_progress.Name = "pb_progress";
            this.pb_progress.Size = new System.Drawing.Size(572, 23);
            this.pb_progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pb_progress.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 49);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_commonMessage
            // 
            this.lbl_commonMessage.AutoSize = true;
            this.lbl_commonMessage.Location = new System.Drawing.Point(71, 12);
            this.lbl_commonMessage.Name = "lbl_commonMessage";
            this.lbl_commonMessage.Size = new System.Drawing.Size(469, 13);
            this.lbl_commonMessage.TabIndex = 2;
            this.lbl_commonMessage.Text = "В момента Вашият клиент се обноява. Моля, изчакайте докато всички процеси завършат" +
    ".";
            // 
            // lbl_statusLabel
            // 
            this.lbl_statusLabel.AutoSize = true;
            this.lbl_statusLabel.Location = new System.Drawing.Point(73, 30);
            this.lbl_statusLabel.Name = "lbl_statusLabel";
            this.lbl_statusLabel.Size = new System.Drawing.Size(65, 13);
            this.lbl_statusLabel.TabIndex = 3;
            this.lbl_statusLabel.Text = "Състояние:";
            // 
            // lbl_statusMessage
            // 
            this.lbl_statusMessage.AutoSize = true;
            this.lbl_statusMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_statusMessage.Location = new System.Drawing.Point(136, 30);
            this.lbl_statusMessage.Name = "lbl_statusMessage";
            this.lbl_statusMessage.Size = new System.Drawing.Size(115, 13);
            this.lbl_statusMessage.TabIndex = 4;
            this.lbl_statusMessage.Text = "Моля изчакайте...";
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Enabled = false;
            this.btn_close.Location = new System.Drawing.Point(590, 83);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 5;
            this.btn_close.Text = "Затвори";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lbl_subMessage
            // 
            this.lbl_subMessage.AutoSize = true;
            this.lbl_subMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_subMessage.Location = new System.Drawing.Point(136, 67);
            this.lbl_subMessage.Name = "lbl_subMessage";
            this.lbl_subMessage.Size = new System.Drawing.Size(75, 13);
            this.lbl_subMessage.TabIndex = 6;
            this.lbl_subMessage.Text = "Съобщение";
            // 
            // Updater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(677, 118);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_subMessage);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.lbl_statusMessage);
            this.Controls.Add(this.lbl_statusLabel);
            this.Controls.Add(this.lbl_commonMessage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pb_progress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Updater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelriVia";
            this.Load += new System.EventHandler(this.Updater_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor used to open Updater Form
        /// </summary>
        public Updater()
        {
            InitializeComponent();
            // The sub message label starts empty; it only shows text while waiting for processes
            // to close and during downloads.
            lbl_subMessage.Text = "";
        }

        private void Updater_Load(object sender, EventArgs e)
        {
            // All work runs on a separate thread so the form stays responsive; each UI change from
            // it goes through the Update helpers, which use Invoke and so block the worker until
            // the UI thread has applied the change.
            Thread t = new Thread(() => {
                try
                {
                    //Initialize Variables
                    SettingsData data = Initialize();

                    CultureInfo ci;
                    // Any Lang value other than EN, in any letter case, falls back to Bulgarian.
                    // The chosen culture is set on this worker thread and, through UpdateLang, on
                    // the UI thread too, so both threads that read texts from lang use the same
                    // culture.
                    if (data.Lang.ToUpper().Equals("EN"))
                    {
                        ci = new CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = ci;
                        Thread.CurrentThread.CurrentUICulture = ci;
                        UpdateLang(ci);
                    }
                    else
                    {
                        ci = new CultureInfo("bg-BG");
                        Thread.CurrentThread.CurrentCulture = ci;
                        Thread.CurrentThread.CurrentUICulture = ci;
                        UpdateLang(ci);
                    }

                    //Check if Ixterel Client is running
                    CheckConditions();

                    //Check if connection to FTP is Successful
                    List<string> fileNames = ConnectToFTP(data);

                    //Client List
                    List<string> newFiles;

                    //Backup current Client
                    CreateBackup(fileNames, out newFiles);

                    //Replace files
                    ReplaceFiles(fileNames, newFiles, data);

                    // Reached only when every download succeeded; a failed download makes
                    // ReplaceFiles throw through RevertChanges, so control jumps to the catch
                    // below.
                    UpdateStatusMessage(lang.updateFinished, false, true);
                    UpdateProgressBar(1, 1);

                    ShowWhatsNew();

                    // The close button stays disabled until this point or the catch below; here
                    // its caption also switches to the finish text.
                    EnableCloseButton(lang.finish);

                }
                catch (Exception ex)
                {
                    // Any failure ends here, including a RestoredException after a successful
                    // restore: the outermost message is shown in red, the bar is filled, the close
                    // button is enabled and the whole chain of messages is appended to the error
                    // log.
                    UpdateStatusMessage(ex.Message, true);
                    UpdateProgressBar(1, 1);
                    UpdateSubMessage("");
                    EnableCloseButton();
                    LogMessage(ex);
                }
                finally
                {
                    // Runs on success and on failure alike; CleanUp decides whether the backup
                    // folder survives.
                    CleanUp();
                }
            });
            t.Start();
        }

        /// <summary>
        /// Blocks until no process named IxterelClient is left, polling every 200 ms with no time
        /// limit; it returns at once if none is running.
        /// </summary>
        private void CheckConditions()
        {
            Process[] IxterelClientProccesses = Process.GetProcessesByName("IxterelClient");
            if (IxterelClientProccesses.Length > 0)
            {
                UpdateStatusMessage(String.Format(lang.youHaveRunningClents, Environment.NewLine), false);

                int total = IxterelClientProccesses.Length;
                int cProccesses = total;
                while (cProccesses > 0)
                {
                    cProccesses = Process.GetProcessesByName("IxterelClient").Length;
                    UpdateSubMessage(String.Format(lang.stillNeedToClose, cProccesses));
                    // Progress counts closed processes: with 3 found at first and 1 still open, 2
                    // of 3 gives 66%.
                    UpdateProgressBar(total-cProccesses, total);
                    Thread.Sleep(200);
                }
                UpdateSubMessage("");
            }
        }

        /// <summary>
        /// Lists the folder FTP/SourcePath with the given credentials and returns the plain file
        /// names. Any failure, including a listing line without a slash, which puts index 1 out of
        /// range, is rethrown as the localized connect error with the cause as the inner exception.
        /// </summary>
        private List<string> ConnectToFTP(SettingsData data)
        {
            try
            {
                UpdateStatusMessage(String.Format(lang.connetingToFtp, data.FTP), false);
                // The number of files is not known while listing, so the bar switches to marquee
                // and the numbers passed are ignored.
                UpdateProgressBar(0, 1, true);

                //Connect to FTP Directory
                WebRequest ftpWebRequest = WebRequest.Create(String.Format("{0}/{1}", data.FTP, data.SourcePath));
                ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpWebRequest.Credentials = new NetworkCredential(data.User, data.Pass);

                FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse();
                Stream responseData = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseData);

                //Get the list of the Files
                List<string> fileNames = new List<string>();
                String line;
                // A line such as ./setup.dll gives setup.dll; only the segment after the first
                // slash is kept, so a line like ./a/b gives a.
                while ((line = reader.ReadLine()) != null)
                {
                    //Need to remove "./" from the Name to avoid complications with StreamReaders
                    string value = line.Split('/')[1];

                    //Also it is needed to remove ".." value and "."
                    if (value.Equals(".") || value.Equals(".."))
                    {
                        continue;
                    }

                    //Only plain file names are taken, so every file stays inside the working folder
                    if (value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        continue;
                    }

                    fileNames.Add(value);
                }

                reader.Close();
                response.Close();

                return fileNames;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(lang.unableToConnetToFtp, Environment.NewLine), ex);
            }
        }

        /// <summary>
        /// Copies every listed file that exists in workingFolder into a freshly created tempDir,
        /// and returns through newFiles the names with no local copy, which RevertChanges deletes
        /// after a failed update. Any backup left from an earlier run is deleted first, so the
        /// folder only holds this run's files.
        /// </summary>
        private void CreateBackup(List<string> fileNames, out List<string> newFiles)
        {
            try
            {
                // Any exception below is rethrown as the localized backup error, so the caller
                // only gets newFiles when the whole backup succeeded.
                newFiles = new List<string>();

                UpdateStatusMessage(lang.creatingBackup, false);
                UpdateProgressBar(1, 1, true);

                //Check if tempArchive is created
                if (Directory.Exists(tempDir))
                {
                    //Delete the old backup
                    Directory.Delete(tempDir, true);
                }

                //Create temp directory
                Directory.CreateDirectory(tempDir);

                int current = 1;
                int total = fileNames.Count;

                //This Copy will create Backup of Ixterel Client folder in tempArchive Folder
                foreach (string fileName in fileNames)
                {
                    UpdateProgressBar(current, total);
                    string path = String.Format("{0}\\{1}", workingFolder, fileName);
                    string dest = String.Format("{0}\\{1}", tempDir, fileName);

                    if (!File.Exists(path))
                    {
                        newFiles.Add(fileName);
                    }
                    else
                    {
                        // The overwrite flag lets a name listed twice be copied again without an
                        // error.
                        File.Copy(path, dest, true);
                    }

                    current++;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(lang.errorCreatingBackup, Environment.NewLine), ex);
            }

        }

        /// <summary>
        /// Downloads every listed file over its local copy, in list order. The first failure stops
        /// the loop and hands off to RevertChanges, which always throws, so this method either
        /// completes every download or ends in an exception.
        /// </summary>
        private void ReplaceFiles(List<string> fileNames, List<string> newFiles, SettingsData data)
        {
            UpdateStatusMessage(lang.downloadingAndReplacing, false);
            UpdateProgressBar(0, 1, true);

            int current = 1;
            int total = fileNames.Count;

            string currentFile = null;

            try
            {
                foreach (string fileName in fileNames)
                {
                    currentFile = fileName; //Used for error handling
                    UpdateProgressBar(current, total);

                    // The format receives the name, the 1-based position and the count, for
                    // example file 3 of 10.
                    UpdateSubMessage(String.Format(lang.downloadingFile, fileName, current, total));

                    //Download File
                    DownloadFile(data, fileName);

                    current++;
                }

                UpdateSubMessage("");

            }
            catch(Exception ex)
            {
                errorOcucred = true;
                UpdateSubMessage("");
                RevertChanges(ex, newFiles, currentFile);
            }

        }

        /// <summary>
        /// Copies every file from tempDir back into workingFolder, then deletes the files recorded
        /// as new, and finally throws RestoredException with the original download error as its
        /// inner exception. If any step of the restore fails, it sets restoreFailed and throws the
        /// unable-to-restore error instead, so CleanUp leaves the backup in place.
        /// </summary>
        private void RevertChanges(Exception ex, List<string> newFiles, string faultFile)
        {
            UpdateStatusMessage(lang.restoringChanges, true);
            UpdateProgressBar(1, 1, true);

            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(tempDir);
                FileInfo[] files = dirInfo.GetFiles();

                int current = 1;
                int total = files.Length;

                foreach (FileInfo file in files)
                {
                    UpdateProgressBar(current, total);

                    string path = String.Format("{0}\\{1}", tempDir, file.Name);
                    string destination = String.Format("{0}\\{1}", workingFolder, file.Name);

                    File.Copy(path, destination, true);

                    current++;
                }


                //New Files cleanup
                if (newFiles.Count > 0)
                {
                    current = 1;
                    total = newFiles.Count;

                    foreach (string fileName in newFiles)
                    {
                        UpdateProgressBar(current, total);

                        string destination = String.Format("{0}\\{1}", workingFolder, fileName);
                        // A new file may not exist yet if the download failed before reaching it,
                        // hence the existence check.
                        if (File.Exists(destination))
                        {
                            //New files cleanup
                            File.Delete(destination);
                        }

                        current++;
                    }
                }

                UpdateProgressBar(1, 1);

                // Thrown on purpose after a complete restore; the next catch passes it on so the
                // general catch below does not treat it as a failed restore.
                throw new RestoredException(lang.ixterelClientRestored, ex);
            }
            catch (RestoredException restoredEx)
            {
                throw restoredEx;
            }
            catch (Exception fatalException)
            {
                restoreFailed = true;
                throw new Exception(String.Format(lang.unableToRestore, Environment.NewLine), fatalException);
            }
        }

        /// <summary>
        /// Deletes tempDir with its contents unless restoreFailed is set. Errors are swallowed,
        /// which also covers a run where Initialize failed before tempDir was set; a leftover
        /// folder is deleted by CreateBackup on the next run.
        /// </summary>
        private void CleanUp()
        {
            try
            {
                if (!restoreFailed)
                {
                    Directory.Delete(tempDir, true);
                }
            }
            catch (Exception)
            {
                //No need to warn the user that we are unable to clean files,
                //next time when the updater start it will clean them up
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke because it creates a form. The dialog appears only
        /// if ReadMe.txt exists in workingFolder, and Show does not wait for it to close, so the
        /// worker continues right away.
        /// </summary>
        private void ShowWhatsNew()
        {
            //Shows the "What is new" dialog
            this.Invoke(new MethodInvoker(() => {
                string whatIsNewFile = this.workingFolder + "\\ReadMe.txt";
                if (File.Exists(whatIsNewFile))
                {
                    WhatIsNewForm whatIsNewForm = new WhatIsNewForm(whatIsNewFile, this);
                    whatIsNewForm.Show();
                }
                
            }));
        }

        /// <summary>
        /// Closes this form - used from the WhatIsNewForm to close this form
        /// </summary>
        public void CloseMainForm()
        {
            // This is the form passed to Application.Run, so closing it ends the message loop and
            // with it the program.
            this.Close();
        }

        /// <summary>
        /// Streams one file from FTP/SourcePath/fileName in binary mode into workingFolder,
        /// creating or truncating the local file, in chunks of Constants.bufferLength bytes.
        /// KeepAlive is off, so each file uses its own connection. Any error is rethrown with the
        /// file name in the localized message.
        /// </summary>
        private void DownloadFile(SettingsData data, string fileName)
        {
            try
            {
                //Request
                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(String.Format("{0}/{1}/{2}", data.FTP, data.SourcePath, fileName));
                ftpWebRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.Credentials = new NetworkCredential(data.User, data.Pass);
                ftpWebRequest.KeepAlive = false;

                //Response
                FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse();
                // The using blocks below dispose the response, its stream and the local file even
                // when a read or a write throws.
                Stream responseData = response.GetResponseStream();

                //Write data from stream
                using (response)
                using (responseData)
                using (FileStream file = new FileStream(String.Format("{0}\\{1}", workingFolder, fileName), FileMode.Create))
                {
                    byte[] buffer = new byte[Constants.bufferLength];
                    // Read returns 0 only at the end of the stream, which ends the loop; shorter
                    // reads are written with their actual length.
                    int bytesReaded = responseData.Read(buffer, 0, buffer.Length);
                    while (bytesReaded > 0)
                    {
                        file.Write(buffer, 0, bytesReaded);
                        bytesReaded = responseData.Read(buffer, 0, buffer.Length);
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception(String.Format(lang.errorDownloadingAndReplacing, Environment.NewLine, fileName), ex);
            }
        }

        /// <summary>
        /// Returns the value after the first argument that equals token once lowercased; for
        /// example args [exe, KEY, v] with token key gives v. Only the argument is lowercased, so
        /// the token must be lowercase to match. The loop stops one short of the end, so a key in
        /// the last position has no value, counts as missing and throws.
        /// </summary>
        private static string GetArgument(string[] args, string token)
        {
            for(int i=0; i<args.Length-1; i++)
            {
                //Key to lower case to avoid typo errors
                //i+1 will contain the value of our key
                if(args[i].ToLower().Equals(token))
                {
                    return args[i + 1];
                }
            }

            throw new Exception(String.Format("Не може да открие аргумент: {0}", token));
        }

        /// <summary>
        /// Takes the directory of args[0], the executable path, and rebuilds it with backslashes
        /// and a trailing one: both C:/App/VelriVia.exe and C:\App\VelriVia.exe give C:\App\. A
        /// bare name with no separator gives an empty string.
        /// </summary>
        private static string GetWorkingFolder(string[] args)
        {
            StringBuilder folderBuilder = new StringBuilder();

            //Manufacture working folder data
            string[] paths = args[0].Split('\\', '/');
            for (int i = 0; i < paths.Length - 1; i++)
            {
                folderBuilder.AppendFormat("{0}\\", paths[i]);
            }
            return folderBuilder.ToString();
        }

        /// <summary>
        /// Fills workingFolder and tempDir, which later steps rely on, then reads the five settings
        /// from the command line. A missing argument is rethrown as a general missing-arguments
        /// error whose inner exception names the token, and that detail goes to the log.
        /// </summary>
        private SettingsData Initialize()
        {
            try
            {
                string[] args = Environment.GetCommandLineArgs();
                workingFolder = GetWorkingFolder(args);

                tempDir = String.Format("{0}\\{1}", workingFolder, Constants.tempFolder);

                string ftp = GetArgument(args, Constants.FtpToken);
                string user = GetArgument(args, Constants.UserToken);
                string pass = GetArgument(args, Constants.PassToken);
                string sPath = GetArgument(args, Constants.SourcePathToken);
                string lang = GetArgument(args, Constants.LangToken);


                return new SettingsData(ftp, user, pass, sPath, workingFolder, lang);

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Не всички аргументи бяха подадени на програмата.{0}Вижте лога с грешките за детайли.", Environment.NewLine), ex);
            }
        }


        /// <summary>
        /// Sets the status text and colour, switching to the UI thread when called from another
        /// one. Success is checked last, so it wins: with both error and success true the text is
        /// green.
        /// </summary>
        private void UpdateStatusMessage(string message, bool error = false, bool success = false)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { 
                        lbl_statusMessage.Text = message;

                        if(error) {
                            lbl_statusMessage.ForeColor = Color.Red;
                        }
                        else {
                            lbl_statusMessage.ForeColor = Color.Black;
                        }

                        if(success) {
                            lbl_statusMessage.ForeColor = Color.Green;
                        }
                    }));
            }
            else
            {
                lbl_statusMessage.Text = message;

                if(error) {
                    lbl_statusMessage.ForeColor = Color.Red;
                }
                else {
                    lbl_statusMessage.ForeColor = Color.Black;
                }

                if(success) {
                    lbl_statusMessage.ForeColor = Color.Green;
                }
            }
        }

        private void UpdateSubMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { lbl_subMessage.Text = message; }));
            }
            else
            {
                lbl_subMessage.Text = message;
            }
        }

        /// <summary>
        /// Converts current/total to a whole percent, truncating, so 2 of 3 gives 66; values above
        /// 100 are clamped. In marquee mode only the style changes and the value is left alone, so
        /// the numbers carry no meaning then.
        /// </summary>
        private void UpdateProgressBar(int curent, int total, bool marquee = false)
        {
            float fraction = (float)curent / total;

            int percent = (int)(fraction * 100f);

            //Just for safety measures
            if(percent > 100)
            {
                percent = 100;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    if (marquee)
                    {
                        pb_progress.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        pb_progress.Style = ProgressBarStyle.Continuous;
                        pb_progress.Value = percent;
                    }
                }));
            }
            else
            {
                if (marquee)
                {
                    pb_progress.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    pb_progress.Style = ProgressBarStyle.Continuous;
                    pb_progress.Value = percent;
                }
            }
        }

        /// <summary>
        /// Enables the close button; a null message keeps its current caption.
        /// </summary>
        private void EnableCloseButton(string message = null)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    btn_close.Enabled = true;

                    if (message != null)
                    {
                        btn_close.Text = message;
                    }

                }));
            }
            else
            {
                btn_close.Enabled = true;

                if (message != null)
                {
                    btn_close.Text = message;
                }
            }
        }

        /// <summary>
        /// Replaces the captions of the window, header, status label and close button with texts
        /// from lang. It sets the culture on the thread that applies them, so the UI thread, which
        /// later also builds the dialog from ShowWhatsNew, uses the chosen language.
        /// </summary>
        private void UpdateLang(CultureInfo ci)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {

                    Thread.CurrentThread.CurrentCulture = ci;
                    Thread.CurrentThread.CurrentUICulture = ci;

                    this.Text = lang.velriVia;
                    lbl_commonMessage.Text = lang.theUpdaterIsCurently;
                    lbl_statusLabel.Text = lang.status;
                    btn_close.Text = lang.close;

                }));
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;

                this.Text = lang.velriVia;
                lbl_commonMessage.Text = lang.theUpdaterIsCurently;
                lbl_statusLabel.Text = lang.status;
                btn_close.Text = lang.close;
            }
        }

        /// <summary>
        /// Builds the message chain from outer to inner by recursion, each message followed by a
        /// blank line.
        /// </summary>
        private string GetFullExceptionMessage(Exception ex)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine(ex.Message);
            str.AppendLine();

            if (ex.InnerException != null)
            {
                str.AppendLine(GetFullExceptionMessage(ex.InnerException));
            }

            return str.ToString();
        }

        private void LogMessage(Exception ex)
        {
            // FileMode.Append creates the log file if it is missing and adds to its end; a
            // relative path is resolved against the current directory.
            FileStream fs = new FileStream(Constants.errorlogFilename,FileMode.Append);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                // The timestamp uses the invariant culture, so its format does not follow the
                // chosen language.
                sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "NEW ENTRY: {0}", DateTime.Now));
                sw.WriteLine(String.Format("ERROR MESSAGE: {0}", GetFullExceptionMessage(ex)));
                sw.WriteLine();
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
                
    }

}
