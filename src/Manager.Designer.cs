namespace IxvaRo {
    partial class Manager {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Manager));
            this.mtray = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayiconmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.maximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectHelpDeskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnect = new System.Windows.Forms.Button();
            this.toolbarmenu = new System.Windows.Forms.MenuStrip();
            this.installers = new System.Windows.Forms.ToolStripMenuItem();
            this.new_System = new System.Windows.Forms.ToolStripMenuItem();
            this.update_TPS = new System.Windows.Forms.ToolStripMenuItem();
            this.update_SQL = new System.Windows.Forms.ToolStripMenuItem();
            this.mivarix_client_V2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mivarix_client = new System.Windows.Forms.ToolStripMenuItem();
            this.name_update = new System.Windows.Forms.ToolStripMenuItem();
            this.tools_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.info = new System.Windows.Forms.ToolStripMenuItem();
            this.icacls = new System.Windows.Forms.ToolStripMenuItem();
            this.cmd = new System.Windows.Forms.ToolStripMenuItem();
            this.control_panel_items = new System.Windows.Forms.ToolStripMenuItem();
            this.control_panel = new System.Windows.Forms.ToolStripMenuItem();
            this.credential_manager = new System.Windows.Forms.ToolStripMenuItem();
            this.network_and_sharing = new System.Windows.Forms.ToolStripMenuItem();
            this.networking_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.networking_information = new System.Windows.Forms.ToolStripMenuItem();
            this.lan_speed_test_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.printers = new System.Windows.Forms.ToolStripMenuItem();
            this.zombie = new System.Windows.Forms.ToolStripMenuItem();
            this.clear_queues = new System.Windows.Forms.ToolStripMenuItem();
            this.sql_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.restart_postgres_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.stop_postgres_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.postgres_toolkit_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.pen_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.desklabel = new System.Windows.Forms.Label();
            this.Zombie_Worker = new System.ComponentModel.BackgroundWorker();
            this.Clear_Queue_Worker = new System.ComponentModel.BackgroundWorker();
            this.Restart_Postgres_Worker = new System.ComponentModel.BackgroundWorker();
            this.close = new System.Windows.Forms.Button();
            this.minimize = new System.Windows.Forms.Button();
            this.trayiconmenu.SuspendLayout();
            this.toolbarmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mtray
            // 
            this.mtray.ContextMenuStrip = this.trayiconmenu;
            this.mtray.Icon = ((System.Drawing.Icon)(resources.GetObject("mtray.Icon")));
            this.mtray.Text = "Help Desk Connected";
            this.mtray.Visible = true;
            this.mtray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayManager_DoubleClick);
            // 
            // trayiconmenu
            // 
            this.trayiconmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximizeToolStripMenuItem,
            this.disconnectHelpDeskToolStripMenuItem});
            this.trayiconmenu.Name = "contextMenuStrip1";
            this.trayiconmenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.trayiconmenu.Size = new System.Drawing.Size(190, 48);
            // 
            // maximizeToolStripMenuItem
            // 
            this.maximizeToolStripMenuItem.Name = "maximizeToolStripMenuItem";
            this.maximizeToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.maximizeToolStripMenuItem.Text = "Maximize Help Desk";
            this.maximizeToolStripMenuItem.Click += new System.EventHandler(this.maximizeToolStripMenuItem_Click);
            // 
            // disconnectHelpDeskToolStripMenuItem
            // 
            this.disconnectHelpDeskToolStripMenuItem.Name = "disconnectHelpDeskToolStripMenuItem";
            this.disconnectHelpDeskToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.disconnectHelpDeskToolStripMenuItem.Text = "Disconnect Help Desk";
            this.disconnectHelpDeskToolStripMenuItem.Click += new System.EventHandler(this.disconnectHelpDeskToolStripMenuItem_Click);
            // 
            // disconnect
            // 
            this.disconnect.BackColor = System.Drawing.SystemColors.Control;
            this.disconnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.disconnect.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disconnect.Location = new System.Drawing.Point(262, 2);
            this.disconnect.Name = "disconnect";
            this.disconnect.Size = new System.Drawing.Size(120, 24);
            this.disconnect.TabIndex = 50;
            this.disconnect.TabStop = false;
            this.disconnect.Text = "Disconnect";
            this.disconnect.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.disconnect.UseVisualStyleBackColor = false;
            this.disconnect.Click += new System.EventHandler(this.disconnect_Click);
            // 
            // toolbarmenu
            // 
            this.toolbarmenu.BackColor = System.Drawing.SystemColors.Control;
            this.toolbarmenu.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarmenu.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbarmenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolbarmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installers,
            this.tools_menu,
            this.pen_tool});
            this.toolbarmenu.Location = new System.Drawing.Point(0, 2);
            this.toolbarmenu.Name = "toolbarmenu";
            this.toolbarmenu.Padding = new System.Windows.Forms.Padding(0);
            this.toolbarmenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbarmenu.Size = new System.Drawing.Size(67, 24);
            this.toolbarmenu.Stretch = false;
            this.toolbarmenu.TabIndex = 0;
            this.toolbarmenu.Text = "menuStrip1";
            // 
            // installers
            // 
            this.installers.BackColor = System.Drawing.SystemColors.Control;
            this.installers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.new_System,
            this.update_TPS,
            this.update_SQL,
            this.mivarix_client_V2,
            this.mivarix_client,
            this.name_update});
            this.installers.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.installers.Name = "installers";
            this.installers.Padding = new System.Windows.Forms.Padding(0);
            this.installers.Size = new System.Drawing.Size(20, 24);
            this.installers.Text = "I.";
            // 
            // new_System
            // 
            this.new_System.Name = "new_System";
            this.new_System.Size = new System.Drawing.Size(199, 22);
            this.new_System.Text = "New System";
            this.new_System.Click += new System.EventHandler(this.new_System_Click);
            // 
            // update_TPS
            // 
            this.update_TPS.Name = "update_TPS";
            this.update_TPS.Size = new System.Drawing.Size(199, 22);
            this.update_TPS.Text = "Update TPS";
            this.update_TPS.Click += new System.EventHandler(this.update_TPS_Click);
            // 
            // update_SQL
            // 
            this.update_SQL.Name = "update_SQL";
            this.update_SQL.Size = new System.Drawing.Size(199, 22);
            this.update_SQL.Text = "Update SQL";
            this.update_SQL.Click += new System.EventHandler(this.update_SQL_Click);
            // 
            // mivarix_client_V2
            // 
            this.mivarix_client_V2.Name = "mivarix_client_V2";
            this.mivarix_client_V2.Size = new System.Drawing.Size(199, 22);
            this.mivarix_client_V2.Text = "Mivarix Client v2";
            this.mivarix_client_V2.Click += new System.EventHandler(this.mivarix_client_V2_Click);
            // 
            // mivarix_client
            // 
            this.mivarix_client.Name = "mivarix_client";
            this.mivarix_client.Size = new System.Drawing.Size(199, 22);
            this.mivarix_client.Text = "Mivarix Client Legacy";
            this.mivarix_client.Click += new System.EventHandler(this.mivarix_client_Click);
            // 
            // name_update
            // 
            this.name_update.Name = "name_update";
            this.name_update.Size = new System.Drawing.Size(199, 22);
            this.name_update.Text = "Name Update";
            this.name_update.Click += new System.EventHandler(this.name_update_Click);
            // 
            // tools_menu
            // 
            this.tools_menu.BackColor = System.Drawing.SystemColors.Control;
            this.tools_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.info,
            this.icacls,
            this.cmd,
            this.control_panel_items,
            this.networking_tools,
            this.printers,
            this.sql_tools});
            this.tools_menu.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tools_menu.Name = "tools_menu";
            this.tools_menu.Padding = new System.Windows.Forms.Padding(0);
            this.tools_menu.Size = new System.Drawing.Size(23, 24);
            this.tools_menu.Text = "T.";
            // 
            // info
            // 
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(198, 22);
            this.info.Text = "Info";
            this.info.Click += new System.EventHandler(this.info_Click);
            // 
            // icacls
            // 
            this.icacls.Name = "icacls";
            this.icacls.Size = new System.Drawing.Size(198, 22);
            this.icacls.Text = "ICACLS";
            this.icacls.Click += new System.EventHandler(this.cacls_Click);
            // 
            // cmd
            // 
            this.cmd.Name = "cmd";
            this.cmd.Size = new System.Drawing.Size(198, 22);
            this.cmd.Text = "CMD";
            this.cmd.Click += new System.EventHandler(this.cmd_Click);
            // 
            // control_panel_items
            // 
            this.control_panel_items.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.control_panel,
            this.credential_manager,
            this.network_and_sharing});
            this.control_panel_items.Name = "control_panel_items";
            this.control_panel_items.Size = new System.Drawing.Size(198, 22);
            this.control_panel_items.Text = "Control Panel Items";
            // 
            // control_panel
            // 
            this.control_panel.Name = "control_panel";
            this.control_panel.Size = new System.Drawing.Size(250, 22);
            this.control_panel.Text = "Control Panel";
            this.control_panel.Click += new System.EventHandler(this.control_panel_Click);
            // 
            // credential_manager
            // 
            this.credential_manager.Name = "credential_manager";
            this.credential_manager.Size = new System.Drawing.Size(250, 22);
            this.credential_manager.Text = "Credential Manager";
            this.credential_manager.Click += new System.EventHandler(this.credential_manager_Click);
            // 
            // network_and_sharing
            // 
            this.network_and_sharing.Name = "network_and_sharing";
            this.network_and_sharing.Size = new System.Drawing.Size(250, 22);
            this.network_and_sharing.Text = "Network and Sharing Center";
            this.network_and_sharing.Click += new System.EventHandler(this.network_and_sharing_Click);
            // 
            // networking_tools
            // 
            this.networking_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.networking_information,
            this.lan_speed_test_menu});
            this.networking_tools.Name = "networking_tools";
            this.networking_tools.Size = new System.Drawing.Size(198, 22);
            this.networking_tools.Text = "Networking Tools";
            // 
            // networking_information
            // 
            this.networking_information.Name = "networking_information";
            this.networking_information.Size = new System.Drawing.Size(226, 22);
            this.networking_information.Text = "Networking Information";
            this.networking_information.Click += new System.EventHandler(this.networking_information_Click);
            // 
            // lan_speed_test_menu
            // 
            this.lan_speed_test_menu.Name = "lan_speed_test_menu";
            this.lan_speed_test_menu.Size = new System.Drawing.Size(226, 22);
            this.lan_speed_test_menu.Text = "LAN Speed Test";
            this.lan_speed_test_menu.Click += new System.EventHandler(this.lan_speed_test_menu_Click);
            // 
            // printers
            // 
            this.printers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zombie,
            this.clear_queues});
            this.printers.Name = "printers";
            this.printers.Size = new System.Drawing.Size(198, 22);
            this.printers.Text = "Printers";
            this.printers.Click += new System.EventHandler(this.printers_Click);
            // 
            // zombie
            // 
            this.zombie.Name = "zombie";
            this.zombie.Size = new System.Drawing.Size(170, 22);
            this.zombie.Text = "Zombie Hunter";
            this.zombie.Click += new System.EventHandler(this.zombie_Click);
            // 
            // clear_queues
            // 
            this.clear_queues.Name = "clear_queues";
            this.clear_queues.Size = new System.Drawing.Size(170, 22);
            this.clear_queues.Text = "Clear Queues";
            this.clear_queues.Click += new System.EventHandler(this.clear_queues_Click);
            // 
            // sql_tools
            // 
            this.sql_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restart_postgres_menu,
            this.stop_postgres_menu,
            this.postgres_toolkit_menu});
            this.sql_tools.Name = "sql_tools";
            this.sql_tools.Size = new System.Drawing.Size(198, 22);
            this.sql_tools.Text = "SQL Tools";
            // 
            // restart_postgres_menu
            // 
            this.restart_postgres_menu.Name = "restart_postgres_menu";
            this.restart_postgres_menu.Size = new System.Drawing.Size(194, 22);
            this.restart_postgres_menu.Text = "Restart PostgreSQL";
            this.restart_postgres_menu.Click += new System.EventHandler(this.restart_postgres_menu_Click);
            // 
            // stop_postgres_menu
            // 
            this.stop_postgres_menu.Name = "stop_postgres_menu";
            this.stop_postgres_menu.Size = new System.Drawing.Size(194, 22);
            this.stop_postgres_menu.Text = "Stop PostgreSQL";
            this.stop_postgres_menu.Click += new System.EventHandler(this.stop_postgres_menu_Click);
            // 
            // postgres_toolkit_menu
            // 
            this.postgres_toolkit_menu.Name = "postgres_toolkit_menu";
            this.postgres_toolkit_menu.Size = new System.Drawing.Size(194, 22);
            this.postgres_toolkit_menu.Text = "PostgreSQL Toolkit";
            this.postgres_toolkit_menu.Click += new System.EventHandler(this.postgres_toolkit_menu_Click);
            // 
            // pen_tool
            // 
            this.pen_tool.BackColor = System.Drawing.SystemColors.Control;
            this.pen_tool.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pen_tool.Name = "pen_tool";
            this.pen_tool.Padding = new System.Windows.Forms.Padding(0);
            this.pen_tool.Size = new System.Drawing.Size(22, 24);
            this.pen_tool.Text = "P.";
            this.pen_tool.Click += new System.EventHandler(this.pen_tool_Click);
            // 
            // desklabel
            // 
            this.desklabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.desklabel.AutoSize = true;
            this.desklabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.desklabel.ForeColor = System.Drawing.Color.Black;
            this.desklabel.Location = new System.Drawing.Point(69, 3);
            this.desklabel.Name = "desklabel";
            this.desklabel.Size = new System.Drawing.Size(69, 21);
            this.desklabel.TabIndex = 40;
            this.desklabel.Text = "Desk 99";
            this.desklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Zombie_Worker
            // 
            this.Zombie_Worker.WorkerReportsProgress = true;
            this.Zombie_Worker.WorkerSupportsCancellation = true;
            // 
            // Clear_Queue_Worker
            // 
            this.Clear_Queue_Worker.WorkerReportsProgress = true;
            this.Clear_Queue_Worker.WorkerSupportsCancellation = true;
            // 
            // Restart_Postgres_Worker
            // 
            this.Restart_Postgres_Worker.WorkerReportsProgress = true;
            this.Restart_Postgres_Worker.WorkerSupportsCancellation = true;
            // 
            // close
            // 
            this.close.BackColor = System.Drawing.SystemColors.Control;
            this.close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.close.Font = new System.Drawing.Font("Segoe UI Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.close.Location = new System.Drawing.Point(422, 2);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(31, 24);
            this.close.TabIndex = 50;
            this.close.TabStop = false;
            this.close.Text = "X";
            this.close.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.close.UseVisualStyleBackColor = false;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // minimize
            // 
            this.minimize.BackColor = System.Drawing.SystemColors.Control;
            this.minimize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.minimize.Font = new System.Drawing.Font("Segoe UI Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimize.Location = new System.Drawing.Point(392, 2);
            this.minimize.Name = "minimize";
            this.minimize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.minimize.Size = new System.Drawing.Size(31, 24);
            this.minimize.TabIndex = 50;
            this.minimize.TabStop = false;
            this.minimize.Text = "-";
            this.minimize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.minimize.UseVisualStyleBackColor = false;
            this.minimize.Click += new System.EventHandler(this.minimize_Click);
            // 
            // Manager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ClientSize = new System.Drawing.Size(456, 28);
            this.ControlBox = false;
            this.Controls.Add(this.close);
            this.Controls.Add(this.desklabel);
            this.Controls.Add(this.minimize);
            this.Controls.Add(this.disconnect);
            this.Controls.Add(this.toolbarmenu);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.toolbarmenu;
            this.MaximizeBox = false;
            this.Name = "Manager";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Help Desk Manager";
            this.TopMost = true;
            this.trayiconmenu.ResumeLayout(false);
            this.toolbarmenu.ResumeLayout(false);
            this.toolbarmenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NotifyIcon mtray;
        private System.Windows.Forms.Button disconnect;
        private System.Windows.Forms.MenuStrip toolbarmenu;
        private System.Windows.Forms.ToolStripMenuItem tools_menu;
        private System.Windows.Forms.ToolStripMenuItem icacls;
        private System.Windows.Forms.ToolStripMenuItem networking_tools;
        private System.Windows.Forms.ToolStripMenuItem printers;
        private System.Windows.Forms.ToolStripMenuItem installers;
        private System.Windows.Forms.ToolStripMenuItem new_System;
        private System.Windows.Forms.ToolStripMenuItem update_TPS;
        private System.Windows.Forms.ToolStripMenuItem update_SQL;
        private System.Windows.Forms.ToolStripMenuItem mivarix_client;
        private System.Windows.Forms.ToolStripMenuItem clear_queues;
        private System.Windows.Forms.ToolStripMenuItem zombie;
        private System.Windows.Forms.ContextMenuStrip trayiconmenu;
        private System.Windows.Forms.ToolStripMenuItem disconnectHelpDeskToolStripMenuItem;
        private System.Windows.Forms.Label desklabel;
        private System.Windows.Forms.ToolStripMenuItem networking_information;
        private System.Windows.Forms.ToolStripMenuItem name_update;
        private System.ComponentModel.BackgroundWorker Zombie_Worker;
        private System.ComponentModel.BackgroundWorker Clear_Queue_Worker;
        private System.Windows.Forms.ToolStripMenuItem maximizeToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker Restart_Postgres_Worker;
        private System.Windows.Forms.Button close;
        private System.Windows.Forms.ToolStripMenuItem sql_tools;
        private System.Windows.Forms.ToolStripMenuItem restart_postgres_menu;
        private System.Windows.Forms.ToolStripMenuItem stop_postgres_menu;
        private System.Windows.Forms.ToolStripMenuItem postgres_toolkit_menu;
        private System.Windows.Forms.ToolStripMenuItem lan_speed_test_menu;
        private System.Windows.Forms.ToolStripMenuItem pen_tool;
        private System.Windows.Forms.ToolStripMenuItem control_panel_items;
        private System.Windows.Forms.ToolStripMenuItem cmd;
        private System.Windows.Forms.ToolStripMenuItem info;
        private System.Windows.Forms.Button minimize;
        private System.Windows.Forms.ToolStripMenuItem mivarix_client_V2;
        private System.Windows.Forms.ToolStripMenuItem control_panel;
        private System.Windows.Forms.ToolStripMenuItem credential_manager;
        private System.Windows.Forms.ToolStripMenuItem network_and_sharing;
    }
}
