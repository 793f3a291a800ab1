using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace IxvaRo
{
	public partial class DownloadInstall : Form
	{
		private static WebClient web_client = null;
		private static Stopwatch stop_watch = null;
		/// <summary>
		/// Static state is shared by every instance of this form.
		/// </summary>
		private static bool downloading { get; set; }
		private static bool is_name_update { get; set; }
		private static bool closing { get; set; }
		private static int download_state { get; set; }
		private static double percentage_complete { get; set; }
		private static int opening { get; set; }

		public DownloadInstall()
		{
			InitializeComponent();
			is_name_update = false;
			downloading = false;
			closing = false;
			opening = 0;

			stop_watch = new Stopwatch();

			name_update_field.Text = "";
			name_update_field.KeyPress += new KeyPressEventHandler(no_period);

			file_name.Text = "File: " + Statics.CurrentDownload;

			FormClosing += new FormClosingEventHandler(Download_Window_Closing);

			if (!Directory.Exists("C:\\MivarixPrint\\MivarixDownloads"))
			{
				try { Directory.CreateDirectory("C:\\MivarixPrint\\MivarixDownloads"); } catch { MessageBox.Show("Unable to create temporary download folder: C:\\MivarixPrint\\MivarixDownloads", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
			}

			if (File.Exists("C:\\MivarixPrint\\MivarixDownloads\\" + Statics.CurrentDownload))
			{
				// A failed delete is taken to mean the file is still open, so the form closes
				// itself once loaded.
				try { File.Delete("C:\\MivarixPrint\\MivarixDownloads\\" + Statics.CurrentDownload); } catch { if (!Statics.Disconnecting) { opening = 1; } }
			}

			switch (opening)
			{
				case 0:
					if (Statics.CurrentDownload == "Name Update")
					{
						file_name.Text = "Name Update Downloader";
						is_name_update = true;
						restart_or_start.Text = "Start";
						cid.Visible = true;
						name_update_field.ReadOnly = false;
						name_update_field.Visible = true;
					}
					else
					{
						Load += (s, e) => { Download_Begin(); };
					}
					break;
				case 1:
					MessageBox.Show("It is possible this file was already downloaded and is already open on this computer.", "Notice...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Load += (s, e) => { this.Close(); };
					break;
			}
		}

		private void no_period(object sender, KeyPressEventArgs e)
		{
			// Only digits and control keys such as backspace are accepted.
			if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
			{ e.Handled = true; }
		}

		private void Download_Begin()
		{
			if (restart_or_start.Text == "Start")
			{
				restart_or_start.Text = "Restart";
			}

			try
			{
				web_client = new WebClient();
				web_client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Download_Progress);
				web_client.DownloadFileCompleted += new AsyncCompletedEventHandler(Download_Complete);
				cancel.Enabled = true;
				percentage_complete = 0;
				stop_watch.Start();
				// The local name stays as requested so the launch and delete paths find the file.
				if (Statics.CurrentDownload == "Install_Mivarix_Client.exe")
				{
					web_client.DownloadFileAsync(new Uri(Statics.DownloadServer + "MivarixClient/Install_Mivarix_Client_old.exe"), "C:\\MivarixPrint\\MivarixDownloads\\Install_Mivarix_Client.exe");
				}
				else
				{
					web_client.DownloadFileAsync(new Uri(Statics.DownloadServer + Statics.CurrentDownload), "C:\\MivarixPrint\\MivarixDownloads\\" + Statics.CurrentDownload);
				}
				downloading = true;
				download_state = 0;
			}
			catch
			{
				stop_watch.Reset();
				cancel.Enabled = false;
				name_update_field.ReadOnly = false;
				MessageBox.Show("An error occured while trying to download file.", "Notice...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void Download_Progress(object sender, DownloadProgressChangedEventArgs e)
		{
			double bytes_in = e.BytesReceived;
			double total_bytes = e.TotalBytesToReceive;
			double current_percentage = (bytes_in / total_bytes * 100);

			// Updates the display only when progress has grown by at least 0.25 points since the
			// last update, which matches one step of the 400-step bar. When the total size is
			// unknown the percentage is negative, so nothing updates.
			if (current_percentage >= (percentage_complete + 0.25) && downloading)
			{
				percentage_complete = current_percentage;
				percent.Text = percentage_complete.ToString("0.00") + "%";
				// Average rate since start, not instantaneous; 2,097,152 bytes after 4 s is 512.00
				// kb/s.
				double rate_of_download = e.BytesReceived / stop_watch.Elapsed.TotalSeconds;
				label_rate.Text = (rate_of_download / 1024).ToString("0.00") + " kb/s";
				var time_to_go = TimeSpan.FromSeconds((e.TotalBytesToReceive - e.BytesReceived) / rate_of_download);
				string hours = ((int)time_to_go.TotalHours).ToString("00");
				// Hours above 99 are shown with three digits instead of two.
				if (time_to_go.TotalHours > 99)
				{
					hours = ((int)time_to_go.TotalHours).ToString("000");
				}
				time_remaining.Text = hours + "::" + time_to_go.Minutes.ToString("00") + "::" + time_to_go.Seconds.ToString("00") + " Remaining";
				// Maximum is 400, so each 0.25% is one bar unit; for example 37.5% gives 150.
				download_progressbar.Value = Convert.ToInt32(((percentage_complete / 100) * 400));
			}
		}

		private void Download_Complete(object sender, AsyncCompletedEventArgs e)
		{
			// Completion after the window started closing is ignored, so no message or file launch
			// happens on a closing form.
			if (!closing)
			{
				downloading = false;
				stop_watch.Reset();
				web_client.Dispose();
				cancel.Enabled = false;
				name_update_field.ReadOnly = false;
				// State 1 is success, 2 cancelled and 3 failed; cancellation is checked before the
				// error.
				download_state = 1;

				if (e.Cancelled)
				{ download_state = 2; }

				else if (e.Error != null)
				{ download_state = 3; }

				switch (download_state)
				{
					case 1:
						download_progressbar.Maximum = 400;
						download_progressbar.Value = 400;
						percent.Text = "100.00%";
						label_rate.Text = "0.00 kb/s";
						try
						{
							// Disposing releases only the process handle; the started program
							// keeps running.
							using (Process.Start("C:\\MivarixPrint\\MivarixDownloads\\" + Statics.CurrentDownload))
							{ }
							this.Close();
						}
						catch { if (!Statics.Disconnecting) { MessageBox.Show("Something went wrong. Unable to open downloaded file.", "Notice...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); } }
						break;
					case 2:
						download_abrupt_stop();
						if (!Statics.Disconnecting)
						{ MessageBox.Show("Really now? Click the Restart button to attempt the download again.", "Notice...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
						break;
					case 3:
						download_abrupt_stop();
						if (!Statics.Disconnecting)
						{ MessageBox.Show("An error occured while trying to download file.", "Notice...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
						break;
				}
			}
		}

		private void download_abrupt_stop()
		{
			this.percent.Text = "0%";
			this.download_progressbar.Value = 0;
			this.label_rate.Text = "0.00 kb/s";
			this.time_remaining.Text = "00::00::00 Remaining";
			DeleteFile.Target("C:\\MivarixPrint\\MivarixDownloads\\" + Statics.CurrentDownload);
		}

		private void restart_or_start_Click(object sender, EventArgs e)
		{
			if (is_name_update)
			{
				// Builds the file name from the number; 42 becomes "fz42.exe".
				Statics.CurrentDownload = "fz" + Convert.ToString(name_update_field.Value) + ".exe";
				name_update_field.ReadOnly = true;
			}

			// Restart is ignored while a transfer is still in progress.
			if (web_client == null)
			{ Download_Begin(); }

			else
			{
				try
				{
					if (!web_client.IsBusy)
					{ Download_Begin(); }
				}
				catch { Download_Begin(); }
			}
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			if (downloading) { web_client.CancelAsync(); }
		}

		private void Download_Window_Closing(object sender, FormClosingEventArgs e)
		{
			closing = true;
			if (downloading) { web_client.CancelAsync(); }
			Statics.CurrentDownload = "";
		}

		private void exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
