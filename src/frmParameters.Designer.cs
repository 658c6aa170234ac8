namespace GPRS_Utility
{
    partial class frmParameters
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Identity");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("GPRS");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("RTU");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Server");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("E-mail");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("E-mail Receivers");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("RS-485");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("General", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("DI 1");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("DI 2");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("DI 3");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("DI 4");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("DI 5");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("DI 6");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("DI", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("AI 1");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("AI", new System.Windows.Forms.TreeNode[] {
            treeNode16});
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Modbus Devices");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvParsTable = new System.Windows.Forms.DataGridView();
            this.Parameters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvwSysPars = new System.Windows.Forms.TreeView();
            this.btnUpLoad = new System.Windows.Forms.Button();
            this.btnDownLoad = new System.Windows.Forms.Button();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddMdev = new System.Windows.Forms.ToolStripMenuItem();
            this.DelMdev = new System.Windows.Forms.ToolStripMenuItem();
            this.txtWriteMsg = new System.Windows.Forms.TextBox();
            this.txtEMailPwd = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParsTable)).BeginInit();
            this.cMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvParsTable
            // 
            this.dgvParsTable.AllowUserToDeleteRows = false;
            this.dgvParsTable.AllowUserToResizeColumns = false;
            this.dgvParsTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvParsTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvParsTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParsTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvParsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameters,
            this.Value,
            this.Discription});
            this.dgvParsTable.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgvParsTable, "dgvParsTable");
            this.dgvParsTable.MultiSelect = false;
            this.dgvParsTable.Name = "dgvParsTable";
            this.dgvParsTable.RowHeadersVisible = false;
            this.dgvParsTable.RowTemplate.Height = 24;
            this.dgvParsTable.TabStop = false;
            this.dgvParsTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvParsTable_MouseDown);
            this.dgvParsTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvParsTable_CellMouseClick);
            this.dgvParsTable.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvParsTable_CellBeginEdit);
            this.dgvParsTable.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParsTable_CellLeave);
            this.dgvParsTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParsTable_CellEndEdit);
            this.dgvParsTable.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParsTable_CellEnter);
            // 
            // Parameters
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Parameters.DefaultCellStyle = dataGridViewCellStyle6;
            this.Parameters.FillWeight = 120.466F;
            resources.ApplyResources(this.Parameters, "Parameters");
            this.Parameters.Name = "Parameters";
            this.Parameters.ReadOnly = true;
            this.Parameters.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Parameters.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Value.DefaultCellStyle = dataGridViewCellStyle7;
            this.Value.FillWeight = 130.2842F;
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Discription
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Discription.DefaultCellStyle = dataGridViewCellStyle8;
            this.Discription.FillWeight = 56.24973F;
            resources.ApplyResources(this.Discription, "Discription");
            this.Discription.Name = "Discription";
            this.Discription.ReadOnly = true;
            this.Discription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tvwSysPars
            // 
            this.tvwSysPars.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tvwSysPars, "tvwSysPars");
            treeNode1.Name = "Identity";
            treeNode1.Text = "Identity";
            treeNode2.Name = "GPRS";
            treeNode2.Text = "GPRS";
            treeNode3.Name = "RTU";
            treeNode3.Text = "RTU";
            treeNode4.Name = "Server";
            treeNode4.Text = "Server";
            treeNode5.Name = "EMInfo";
            treeNode5.Text = "E-mail";
            treeNode6.Name = "ReceiverAddr";
            treeNode6.Text = "E-mail Receivers";
            treeNode7.Name = "RS485";
            treeNode7.Text = "RS-485";
            treeNode8.Name = "General";
            treeNode8.Text = "General";
            treeNode9.Name = "DI0";
            treeNode9.Text = "DI 1";
            treeNode10.Name = "DI1";
            treeNode10.Text = "DI 2";
            treeNode11.Name = "DI2";
            treeNode11.Text = "DI 3";
            treeNode12.Name = "DI3";
            treeNode12.Text = "DI 4";
            treeNode13.Name = "DI4";
            treeNode13.Text = "DI 5";
            treeNode14.Name = "DI5";
            treeNode14.Text = "DI 6";
            treeNode15.Name = "DI";
            treeNode15.Text = "DI";
            treeNode16.Name = "AI0";
            treeNode16.Text = "AI 1";
            treeNode17.Name = "AI";
            treeNode17.Text = "AI";
            treeNode18.Name = "MDevice";
            treeNode18.Text = "Modbus Devices";
            this.tvwSysPars.Name = "tvwSysPars";
            this.tvwSysPars.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode15,
            treeNode17,
            treeNode18});
            this.tvwSysPars.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwSysPars_AfterSelect);
            this.tvwSysPars.Leave += new System.EventHandler(this.tvwSysPars_Leave);
            this.tvwSysPars.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwSysPars_MouseDown);
            // 
            // btnUpLoad
            // 
            this.btnUpLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnUpLoad, "btnUpLoad");
            this.btnUpLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpLoad.Name = "btnUpLoad";
            this.btnUpLoad.UseVisualStyleBackColor = false;
            this.btnUpLoad.Click += new System.EventHandler(this.btnUpLoad_Click);
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnDownLoad, "btnDownLoad");
            this.btnDownLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.UseVisualStyleBackColor = false;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // cMenu
            // 
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddMdev,
            this.DelMdev});
            this.cMenu.Name = "cMenu";
            this.cMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.cMenu, "cMenu");
            this.cMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cMenu_MouseClick);
            // 
            // AddMdev
            // 
            this.AddMdev.Name = "AddMdev";
            resources.ApplyResources(this.AddMdev, "AddMdev");
            // 
            // DelMdev
            // 
            this.DelMdev.Name = "DelMdev";
            resources.ApplyResources(this.DelMdev, "DelMdev");
            // 
            // txtWriteMsg
            // 
            resources.ApplyResources(this.txtWriteMsg, "txtWriteMsg");
            this.txtWriteMsg.Name = "txtWriteMsg";
            // 
            // txtEMailPwd
            // 
            this.txtEMailPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtEMailPwd, "txtEMailPwd");
            this.txtEMailPwd.Name = "txtEMailPwd";
            this.txtEMailPwd.Leave += new System.EventHandler(this.txtEMailPwd_Leave);
            // 
            // frmParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDownLoad);
            this.Controls.Add(this.txtEMailPwd);
            this.Controls.Add(this.tvwSysPars);
            this.Controls.Add(this.btnUpLoad);
            this.Controls.Add(this.dgvParsTable);
            this.Controls.Add(this.txtWriteMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParameters";
            this.Load += new System.EventHandler(this.frmParameters_Load);
            this.Shown += new System.EventHandler(this.frmParameters_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmParameters_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParsTable)).EndInit();
            this.cMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUpLoad;
        private System.Windows.Forms.Button btnDownLoad;
        private System.Windows.Forms.TreeView tvwSysPars;
        private System.Windows.Forms.DataGridView dgvParsTable;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripMenuItem AddMdev;
        private System.Windows.Forms.ToolStripMenuItem DelMdev;
        private System.Windows.Forms.TextBox txtWriteMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discription;
        private System.Windows.Forms.TextBox txtEMailPwd;

        

        

    }
}
