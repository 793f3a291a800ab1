/*
 * Resets ownership, access and attributes on a user-chosen install folder and on C:\MivarixPrint
 * by running ICACLS steps on a BackgroundWorker. The constructor prefills the path from an
 * InstallDir.ini entry. A Process click validates the path and hands it to the worker. The worker
 * picks full or fast mode from the checkbox or a file count, and streams each step's output
 * through ReportProgress to the text box and progress bar. The UI handlers and the worker share
 * the processing, skip and errors properties: processing blocks closing until completion, and
 * errors picks the final message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxvaRo
{
    public partial class FilePermissions:Form
    {
        /// <summary>
        /// Set as soon as Process is clicked. It is cleared again if the path fails validation,
        /// when the completion handler runs, or when exit_Click runs. While it is set, the closing
        /// handler cancels any attempt to close the window.
        /// </summary>
        private bool processing { get; set; }
        /// <summary>
        /// Selects fast mode. It is copied from skip_checkbox on each Process click and forced true
        /// by the worker when the folder holds more than 2500 files. Only the worker reads it.
        /// </summary>
        private bool skip { get; set; }
        /// <summary>
        /// Cleared on every Process click and set by any full-mode or print-folder step that reports
        /// failure. The completion handler reads it to choose its message.
        /// </summary>
        private bool errors { get; set; }

        //Constructor
        public FilePermissions()
        {
            // The controls are created here, so this must run before the worker and text box are
            // touched below.
            InitializeComponent();
            // The worker's three handlers are attached in code, not in the designer. DoWork runs
            // on a pool thread, while ProgressChanged and RunWorkerCompleted come back on the UI
            // thread.
            reset_ACL_backgroundWorker.DoWork += new DoWorkEventHandler(Reset_ACL_Start);
            reset_ACL_backgroundWorker.WorkerReportsProgress = true;
            reset_ACL_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(Reset_ACL_Progress);
            reset_ACL_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Reset_ACL_Complete);
            processing = false;
            skip = false;
            errors = false;
            // Clears the designer's default text of C:\Mivarix30, so the box stays empty unless
            // the ini file supplies a path.
            mivarix_path_box.Text = "";
            this.FormClosing += new FormClosingEventHandler(FilePermissions_Window_Closing);

            //Let's try to help and parse the path to the Mivarix install and default the box to it
            if (File.Exists(@"C:\MivarixPrint\InstallDir.ini")){
                // Any read failure is logged and leaves the box as it is.
                try{
                    foreach (string line in File.ReadAllLines(@"C:\MivarixPrint\InstallDir.ini")){
                        // Each matching line overwrites the box, so the last InstallDir= line in
                        // the file wins.
                        if (line.Contains("InstallDir=")){
                            // Keeps only the text between the first and second '=':
                            // "InstallDir=D:\Apps\Mivarix" gives "D:\Apps\Mivarix". A value that
                            // itself contains '=' is cut short.
                            mivarix_path_box.Text = line.Split('=')[1];
                            mivarix_path_box.Refresh();
                        }
                    }
                }catch(Exception e){
                    LogWriter.Exception("Problem parsing InstallDir.ini file", e, false);
                }
            }
        }

        //Find the mivarix install folder to run
        private void browse_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the current path is kept.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
                mivarix_path_box.Text = folderBrowserDialog1.SelectedPath;
                mivarix_path_box.Refresh();
            }
        }

        //Process the file ACL's
        private void process_Click(object sender, EventArgs e)
        {
            // The buttons stay disabled until the completion handler, so a second run cannot be
            // started while the worker is busy.
            browse.Enabled = false;
            process.Enabled = false;
            processing = true;
            skip = skip_checkbox.Checked;
            errors = false;
            // ProgressBar.Increment clamps to Minimum and Maximum, and the designer leaves those
            // at 0 and 100. Adding -100 therefore returns the bar to zero from any earlier value.
            progressBar1.Increment(-100);
            string path = mivarix_path_box.Text;

            if (path.Length > 0){
                if (Directory.Exists(path)){
                    // The path travels to the worker as its argument and is read back from
                    // e.Argument.
                    reset_ACL_backgroundWorker.RunWorkerAsync(path);
                }else{
                    MessageBox.Show("Entered path does not exist.", "Warning...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // On either validation failure, the state set above is undone so the form can
                    // be used and closed again.
                    processing = false;
                    browse.Enabled = true;
                    process.Enabled = true;
                }
            }else{
                MessageBox.Show("Please enter a path to process.", "Warning...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                processing = false;
                browse.Enabled = true;
                process.Enabled = true;
            }
        }

        //Call ICACLS to set various ownership and permission attributes on the mivarix directory, data and printfiles
        private void Reset_ACL_Start(object sender, DoWorkEventArgs e)
        {
            string path = (string)e.Argument;

            //Check for greater than 2500 files, in which case force speed mode
            try {
                // Counts every file in the whole tree. An exception here, such as from an
                // unreadable subfolder, is swallowed and the chosen mode is kept.
                var fileCount = (from file in Directory.GetFiles(path, "*.*", SearchOption.AllDirectories) select file).Count();
                // For example, 3000 files switch to fast mode even when the checkbox was cleared.
                // The four-second pause holds the worker before any ICACLS step runs.
                if (fileCount > 2500) {
                    skip = true;
                    reset_ACL_backgroundWorker.ReportProgress(0, "More than 5000 files found. Auto swapping to speed method.");
                    System.Threading.Thread.Sleep(4000);
                }
            }catch {}
            ICACLS icacls = new ICACLS();
            UpdateFileSettingsReturn updateResult = new UpdateFileSettingsReturn();


            //Full processing
            if (!skip){
                // Full mode reports 25 + 25 + 35 = 85 here and 20 from the print folder, 105 in
                // all. Because Increment stops at 100, the bar fills. Each step's failure sets
                // errors, but no step stops the run.
                reset_ACL_backgroundWorker.ReportProgress(0, "Setting ownership on directory: " + path);
                updateResult = icacls.SetOwner(path, SystemUser.Administrators, true);
                if (!updateResult.Success){
                    errors = true;
                }
                reset_ACL_backgroundWorker.ReportProgress(25, updateResult.StdOut);


                reset_ACL_backgroundWorker.ReportProgress(0, "Setting access on directory: " + path);
                updateResult = icacls.SetAccess(path, SystemUser.Everyone, true, false);
                if (!updateResult.Success){
                    errors = true;
                }
                reset_ACL_backgroundWorker.ReportProgress(25, updateResult.StdOut);


                reset_ACL_backgroundWorker.ReportProgress(0, "Setting attributes on directory: " + path);
                updateResult = icacls.SetAttributes(path, true);
                if (!updateResult.Success){
                    errors = true;
                }
                reset_ACL_backgroundWorker.ReportProgress(35, updateResult.StdOut);
                reset_ACL_backgroundWorker.ReportProgress(0, "Attributes reset complete!");

            //Fast processing
            }else{
                // Fast mode reports 10+10+30+30 = 80, plus 20 from the print folder, for exactly
                // 100. A failed step on the folder or a subfolder sets errors; a file type that the
                // folder holds none of fails too, and does not. An exception sets errors and skips
                // the rest of the branch, but the print folder is still processed.
                try{
                    reset_ACL_backgroundWorker.ReportProgress(0, "Setting ownership on directory: " + path);
                    updateResult = icacls.SetOwner(path, SystemUser.Administrators, false);
                    if (!updateResult.Success){
                        errors = true;
                    }
                    reset_ACL_backgroundWorker.ReportProgress(10, updateResult.StdOut);

                    reset_ACL_backgroundWorker.ReportProgress(0, "Setting access on directory: " + path);
                    updateResult = icacls.SetAccess(path, SystemUser.Everyone, false, false);
                    if (!updateResult.Success){
                        errors = true;
                    }
                    reset_ACL_backgroundWorker.ReportProgress(10, updateResult.StdOut);


                    reset_ACL_backgroundWorker.ReportProgress(0, "Setting ownership on files in directory: " + path);


                    //Key/Value pair containing file type description with the extension.
                    Dictionary<string, string> fileTypes = new Dictionary<string,string>();
                    fileTypes.Add("Updating .exe files:", "\\*.exe");
                    fileTypes.Add("Updating .dll files:", "\\*.dll");
                    fileTypes.Add("Updating .ini files:", "\\*.ini");
                    fileTypes.Add("Updating .csv files:", "\\*.csv");
                    fileTypes.Add("Updating .frz files:", "\\*.frz");
                    fileTypes.Add("Updating .pdf files:", "\\*.pdf");
                    fileTypes.Add("Updating .rtf files:", "\\*.rtf");
                    fileTypes.Add("Updating .txt files:", "\\*.txt");
                    fileTypes.Add("Updating .tps files:", "\\*.tps");

                    //Process desired files in the top directory only
                    foreach (KeyValuePair<string, string> fileType in fileTypes){
                        // "C:\Mivarix30" plus "\*.exe" gives "C:\Mivarix30\*.exe", so only
                        // top-level files of the listed types are handled.
                        string filesPattern = path + fileType.Value;
                        // The three reports in each pass use 0, so the nine types move the bar by
                        // nothing. They only add text.
                        reset_ACL_backgroundWorker.ReportProgress(0, "Processing file: " + filesPattern);
                        updateResult = icacls.SetOwner(filesPattern, SystemUser.Administrators, false);
                        reset_ACL_backgroundWorker.ReportProgress(0, updateResult.StdOut);
                        updateResult = icacls.SetAccess(filesPattern, SystemUser.Everyone, false, false);
                        reset_ACL_backgroundWorker.ReportProgress(0, updateResult.StdOut);
                    }
                    // A message of "0" is one character long, which the progress handler skips.
                    // This call therefore moves the bar by 30 without adding a line.
                    reset_ACL_backgroundWorker.ReportProgress(30, "0");


                    //Iterate through the sub directories so we can avoid photos etc and process ownership/access over ride
                    foreach (string subdir in Directory.GetDirectories(path)){
                        // The match is on the lowercased full path, not just the folder name.
                        // "D:\Photos2" and "D:\Mivarix\Templates" are both left out. If the root
                        // itself sits under a path containing "temp", every subfolder is skipped.
                        if (!subdir.ToLower().Contains("photo") &&
                            !subdir.ToLower().Contains("example") &&
                            !subdir.ToLower().Contains("temp") &&
                            !subdir.ToLower().Contains("tmp")){
                            
                            reset_ACL_backgroundWorker.ReportProgress(0, "Processing ownership on directory: " + subdir);
                            updateResult = icacls.SetOwner(subdir, SystemUser.Administrators, true);
                            if (!updateResult.Success){
                                errors = true;
                            }
                            reset_ACL_backgroundWorker.ReportProgress(0, updateResult.StdOut);

                            updateResult = icacls.SetAccess(subdir, SystemUser.Everyone, true, false);
                            if (!updateResult.Success){
                                errors = true;
                            }
                            reset_ACL_backgroundWorker.ReportProgress(0, updateResult.StdOut);
                            
                        }
                    }
                    reset_ACL_backgroundWorker.ReportProgress(30, "0");
                    
                }catch(Exception ex){
                    errors = true;
                    LogWriter.Exception("There was a problem parsing sub directories in: " + path + ".", ex, false);
                }
            }

            //Lets do the MivarixPrint directory now
            try{
                // CreateDirectory does nothing if the folder exists. If creation fails, the
                // exception is swallowed and the Exists check below decides whether the folder is
                // processed.
                Directory.CreateDirectory(@"C:\MivarixPrint");
            }catch{}

            // If the folder is still missing, its 20 points are never reported. The bar then ends
            // at 80 in fast mode.
            if (Directory.Exists(@"C:\MivarixPrint")){
                // Each of owner, access and attributes is applied twice: first to the folder, then
                // to "C:\MivarixPrint\*" for the entries directly inside it. The reports add 1 + 2
                // + 1 + 2 + 2 + 2 + 10 = 20.
                reset_ACL_backgroundWorker.ReportProgress(0, Environment.NewLine + "Processing MivarixPrint directory...");
                string fpPath = @"C:\MivarixPrint";
                updateResult = icacls.SetOwner(fpPath, SystemUser.Administrators, false);
                reset_ACL_backgroundWorker.ReportProgress(1, updateResult.StdOut);
                if (!updateResult.Success){
                    errors = true;
                }

                updateResult = icacls.SetOwner(fpPath + "\\*", SystemUser.Administrators, false);
                reset_ACL_backgroundWorker.ReportProgress(2, updateResult.StdOut);
                if (!updateResult.Success){
                    errors = true;
                }

                updateResult = icacls.SetAccess(fpPath, SystemUser.Everyone, false, false);
                reset_ACL_backgroundWorker.ReportProgress(1, updateResult.StdOut);
                if (!updateResult.Success){
                    errors = true;
                }

                updateResult = icacls.SetAccess(fpPath + "\\*", SystemUser.Everyone, false, false);
                reset_ACL_backgroundWorker.ReportProgress(2, updateResult.StdOut);
                if (!updateResult.Success){
                    errors = true;
                }

                updateResult = icacls.SetAttributes(fpPath, false);
                reset_ACL_backgroundWorker.ReportProgress(2, updateResult.StdOut);
                if (!updateResult.Success){
                    errors = true;
                }

                updateResult = icacls.SetAttributes(fpPath + "\\*", false);
                reset_ACL_backgroundWorker.ReportProgress(2, updateResult.StdOut);
                if (!updateResult.Success){
                    errors = true;
                }

                reset_ACL_backgroundWorker.ReportProgress(10, "MivarixPrint directory processing complete!");
            }

            //Little delay
            System.Threading.Thread.Sleep(500);

            //Cancel async thread.
            reset_ACL_backgroundWorker.CancelAsync();
        }

        //Update the progress bar
        private void Reset_ACL_Progress(object sender, ProgressChangedEventArgs e)
        {
            //Update the status output box
            try {
                // A null UserState, such as a null StdOut, makes Length throw. The exception is
                // logged, and the bar still moves because Increment sits outside the try.
                string outMsg = (string)e.UserState;
                // Lengths of 0 or 1 are ignored, which is how the "0" markers move the bar without
                // writing text.
                if (outMsg.Length > 1){
                    output_textbox.AppendText(outMsg + Environment.NewLine);
                    output_textbox.ScrollToCaret();
                    output_textbox.SelectionStart = output_textbox.Text.Length + 1;
                }
            }catch(Exception ex){
                LogWriter.Exception("There was a problem pulling in stdout data.", ex, false);
            }
            // Each report carries an amount to add, not a total. The bar's position is the running
            // sum, kept within 0 to 100.
            progressBar1.Increment(e.ProgressPercentage);
        }

        //The reset is complete. Notify user and allow other button to be pushed
        private void Reset_ACL_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            //Get rid of background worker thread
            reset_ACL_backgroundWorker.Dispose();

            // Only errors decides the message.
            if (errors){
                // The errors flag alone selects the message; e.Error is not inspected.
                MessageBox.Show("File permissions but with errors. See log file for details.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }else{
                MessageBox.Show("File permissions reset!", "Complete...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Re-enabling the buttons and clearing processing lets the user run again or close the
            // window.
            browse.Enabled = true;
            process.Enabled = true;
            processing = false;
        }

        private void FilePermissions_Window_Closing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused whenever processing is set. This covers the title-bar close
            // during a run.
            if (processing){
                e.Cancel = true;
            }
        }

        //Cancel out and close down
        private void exit_Click(object sender, EventArgs e)
        {
            // Cleared first so that this.Close() below is not cancelled by the closing handler.
            processing = false;
            // GetProcessesByName returns every running icacls process on the machine, and each one
            // is ended whether or not this form started it.
            foreach (Process process in Process.GetProcessesByName("icacls")) {
                process.Kill();
                process.Dispose();
            }
            // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation is
            // true, which the designer sets.
            reset_ACL_backgroundWorker.CancelAsync();
            reset_ACL_backgroundWorker.Dispose();
            this.Close();
        }



        #region Generated By Visual Studio Follows: (Not Including This Would Make It Balk Though)


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer cleanup: releases the components container if one was created, then lets
            // the base Form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox mivarix_path_box;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button browse;
        private System.Windows.Forms.Button process;
        private System.Windows.Forms.Button exit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Set by the designer to report progress and support cancellation. Its DoWork,
        /// ProgressChanged and RunWorkerCompleted handlers are attached in the constructor.
        /// </summary>
        private System.ComponentModel.BackgroundWorker reset_ACL_backgroundWorker;
        private System.Windows.Forms.CheckBox skip_checkbox;
        private System.Windows.Forms.TextBox output_textbox;

        /// <summary>
        /// Sets skip_checkbox checked, so fast mode is the default. The path text set here is
        /// cleared by the constructor straight after this call.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePermissions));
            this.mivarix_path_box = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.browse = new System.Windows.Forms.Button();
            this.process = new System.Windows.Forms.Button();
            this.exit = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.reset_ACL_backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.skip_checkbox = new System.Windows.Forms.CheckBox();
            this.output_textbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mivarix_path_box
            // 
            this.mivarix_path_box.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mivarix_path_box.Location = new System.Drawing.Point(20, 30);
            this.mivarix_path_box.Name = "mivarix_path_box";
            this.mivarix_path_box.Size = new System.Drawing.Size(320, 25);
            this.mivarix_path_box.TabIndex = 0;
            this.mivarix_path_box.Text = @"C:\Mivarix30";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(17, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mivarix Path:";
            // 
            // browse
            // 
            this.browse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.browse.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browse.Location = new System.Drawing.Point(345, 30);
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(80, 24);
            this.browse.TabIndex = 2;
            this.browse.Text = "Browse";
            this.browse.UseVisualStyleBackColor = true;
            this.browse.Click += new System.EventHandler(this.browse_Click);
            // 
            // process
            // 
            this.process.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.process.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.process.Location = new System.Drawing.Point(130, 118);
            this.process.Name = "process";
            this.process.Size = new System.Drawing.Size(80, 24);
            this.process.TabIndex = 3;
            this.process.Text = "Process";
            this.process.UseVisualStyleBackColor = true;
            this.process.Click += new System.EventHandler(this.process_Click);
            // 
            // exit
            // 
            this.exit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.exit.Location = new System.Drawing.Point(235, 118);
            this.exit.Name = "exit";
            this.exit.Size = new System.Drawing.Size(80, 24);
            this.exit.TabIndex = 4;
            this.exit.Text = "Exit";
            this.exit.UseVisualStyleBackColor = true;
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(20, 61);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(405, 24);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 5;
            // 
            // reset_ACL_backgroundWorker
            // 
            this.reset_ACL_backgroundWorker.WorkerReportsProgress = true;
            this.reset_ACL_backgroundWorker.WorkerSupportsCancellation = true;
            // 
            // skip_checkbox
            // 
            this.skip_checkbox.AutoSize = true;
            this.skip_checkbox.Checked = true;
            this.skip_checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.skip_checkbox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.skip_checkbox.Location = new System.Drawing.Point(20, 91);
            this.skip_checkbox.Name = "skip_checkbox";
            this.skip_checkbox.Size = new System.Drawing.Size(216, 21);
            this.skip_checkbox.TabIndex = 6;
            this.skip_checkbox.Text = "Skip photos/backups directory";
            this.skip_checkbox.UseVisualStyleBackColor = true;
            // 
            // output_textbox
            // 
            this.output_textbox.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.output_textbox.Location = new System.Drawing.Point(446, 10);
            this.output_textbox.Multiline = true;
            this.output_textbox.Name = "output_textbox";
            this.output_textbox.ReadOnly = true;
            this.output_textbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.output_textbox.Size = new System.Drawing.Size(318, 132);
            this.output_textbox.TabIndex = 7;
            // 
            // FilePermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ClientSize = new System.Drawing.Size(776, 153);
            this.Controls.Add(this.output_textbox);
            this.Controls.Add(this.skip_checkbox);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.exit);
            this.Controls.Add(this.process);
            this.Controls.Add(this.browse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mivarix_path_box);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FilePermissions";
            this.Text = "Correct File Permissions";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




        #endregion
    }
}
