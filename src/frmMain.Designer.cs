namespace GPRS_Utility
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.MFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MCounters = new System.Windows.Forms.ToolStripMenuItem();
            this.MParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlConnect = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.tsplblCmdStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspMainProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.mnuMain.SuspendLayout();
            this.pnlConnect.SuspendLayout();
            this.stsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MFile,
            this.MCounters,
            this.MParameters});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(900, 24);
            this.mnuMain.Text = "mnuMain";
            // 
            // MFile
            // 
            this.MFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MFileOpen,
            this.MFileSave});
            this.MFile.Enabled = false;
            this.MFile.Name = "MFile";
            this.MFile.Text = "File";
            // 
            // MFileOpen
            // 
            this.MFileOpen.Name = "MFileOpen";
            this.MFileOpen.Text = "Open...";
            this.MFileOpen.Click += new System.EventHandler(this.MFileOpen_Click);
            // 
            // MFileSave
            // 
            this.MFileSave.Name = "MFileSave";
            this.MFileSave.Text = "Save...";
            this.MFileSave.Click += new System.EventHandler(this.MFileSave_Click);
            // 
            // MCounters
            // 
            this.MCounters.Name = "MCounters";
            this.MCounters.Text = "Counters";
            this.MCounters.Click += new System.EventHandler(this.MCounters_Click);
            // 
            // MParameters
            // 
            this.MParameters.Name = "MParameters";
            this.MParameters.Text = "Parameters";
            this.MParameters.Click += new System.EventHandler(this.MParameters_Click);
            // 
            // pnlConnect
            // 
            this.pnlConnect.Controls.Add(this.lblPort);
            this.pnlConnect.Controls.Add(this.cboPort);
            this.pnlConnect.Controls.Add(this.btnConnect);
            this.pnlConnect.Controls.Add(this.lblPassword);
            this.pnlConnect.Controls.Add(this.txtPassword);
            this.pnlConnect.Controls.Add(this.btnLogin);
            this.pnlConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnect.Location = new System.Drawing.Point(0, 24);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Size = new System.Drawing.Size(900, 36);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(8, 10);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(40, 20);
            this.lblPort.Text = "Port";
            // 
            // cboPort
            // 
            this.cboPort.Location = new System.Drawing.Point(50, 7);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(180, 21);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(238, 5);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 26);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(350, 10);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 20);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(422, 7);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(120, 20);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(550, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 26);
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsplblCmdStatus,
            this.tspMainProgress});
            this.stsMain.Location = new System.Drawing.Point(0, 678);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(900, 22);
            // 
            // tsplblCmdStatus
            // 
            this.tsplblCmdStatus.Name = "tsplblCmdStatus";
            this.tsplblCmdStatus.Size = new System.Drawing.Size(600, 17);
            this.tsplblCmdStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspMainProgress
            // 
            this.tspMainProgress.Name = "tspMainProgress";
            this.tspMainProgress.Size = new System.Drawing.Size(200, 16);
            this.tspMainProgress.Visible = false;
            // 
            // dlgSave
            // 
            this.dlgSave.Filter = "Parameter files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "Parameter files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.pnlConnect);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "GPRS Utility";
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlConnect.ResumeLayout(false);
            this.pnlConnect.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        public System.Windows.Forms.ToolStripMenuItem MFile;
        private System.Windows.Forms.ToolStripMenuItem MFileOpen;
        private System.Windows.Forms.ToolStripMenuItem MFileSave;
        private System.Windows.Forms.ToolStripMenuItem MCounters;
        private System.Windows.Forms.ToolStripMenuItem MParameters;
        private System.Windows.Forms.Panel pnlConnect;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.StatusStrip stsMain;
        public System.Windows.Forms.ToolStripStatusLabel tsplblCmdStatus;
        public System.Windows.Forms.ToolStripProgressBar tspMainProgress;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
    }
}
