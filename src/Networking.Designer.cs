namespace IxvaRo
{
    partial class Networking
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Networking));
            this.networking_textbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // networking_textbox
            // 
            this.networking_textbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networking_textbox.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.networking_textbox.Location = new System.Drawing.Point(0, 0);
            this.networking_textbox.Multiline = true;
            this.networking_textbox.Name = "networking_textbox";
            this.networking_textbox.ReadOnly = true;
            this.networking_textbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.networking_textbox.Size = new System.Drawing.Size(484, 361);
            this.networking_textbox.TabIndex = 0;
            this.networking_textbox.TabStop = false;
            // 
            // Networking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.networking_textbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Networking";
            this.Text = "Networking Information";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox networking_textbox;
    }
}
