namespace BandPlan
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.buttonDiscovery = new System.Windows.Forms.Button();
            this.comboBoxCOM = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.textBoxSN = new System.Windows.Forms.Label();
            this.labelverUI = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonWRBANDE = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.labelINFO = new System.Windows.Forms.Label();
            this.progressBarBande = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCalSign = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridBande = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLogBande = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxEnableResetLog = new System.Windows.Forms.CheckBox();
            this.buttonResetLogBande = new System.Windows.Forms.Button();
            this.buttonReadLogBande = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridBande)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogBande)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDiscovery
            // 
            this.buttonDiscovery.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiscovery.Location = new System.Drawing.Point(190, 40);
            this.buttonDiscovery.Name = "buttonDiscovery";
            this.buttonDiscovery.Size = new System.Drawing.Size(163, 29);
            this.buttonDiscovery.TabIndex = 0;
            this.buttonDiscovery.Text = "Discovery FDM-DUO";
            this.buttonDiscovery.UseVisualStyleBackColor = true;
            this.buttonDiscovery.Click += new System.EventHandler(this.buttonDiscovery_Click);
            // 
            // comboBoxCOM
            // 
            this.comboBoxCOM.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCOM.FormattingEnabled = true;
            this.comboBoxCOM.Location = new System.Drawing.Point(62, 75);
            this.comboBoxCOM.Name = "comboBoxCOM";
            this.comboBoxCOM.Size = new System.Drawing.Size(110, 26);
            this.comboBoxCOM.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "COM";
            // 
            // buttonOpen
            // 
            this.buttonOpen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpen.Location = new System.Drawing.Point(190, 75);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(163, 29);
            this.buttonOpen.TabIndex = 3;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // textBoxSN
            // 
            this.textBoxSN.AutoSize = true;
            this.textBoxSN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSN.ForeColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(405, 50);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.Size = new System.Drawing.Size(33, 19);
            this.textBoxSN.TabIndex = 4;
            this.textBoxSN.Text = "      ";
            // 
            // labelverUI
            // 
            this.labelverUI.AutoSize = true;
            this.labelverUI.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelverUI.ForeColor = System.Drawing.Color.White;
            this.labelverUI.Location = new System.Drawing.Point(364, 79);
            this.labelverUI.Name = "labelverUI";
            this.labelverUI.Size = new System.Drawing.Size(60, 19);
            this.labelverUI.TabIndex = 5;
            this.labelverUI.Text = "Ver UI:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(364, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "SN:";
            // 
            // buttonWRBANDE
            // 
            this.buttonWRBANDE.Enabled = false;
            this.buttonWRBANDE.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWRBANDE.Location = new System.Drawing.Point(12, 167);
            this.buttonWRBANDE.Name = "buttonWRBANDE";
            this.buttonWRBANDE.Size = new System.Drawing.Size(545, 47);
            this.buttonWRBANDE.TabIndex = 7;
            this.buttonWRBANDE.Text = "WRITE BAND";
            this.buttonWRBANDE.UseVisualStyleBackColor = true;
            this.buttonWRBANDE.Click += new System.EventHandler(this.buttonWRBANDE_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(517, 24);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "BAND PLAN";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelINFO
            // 
            this.labelINFO.AutoSize = true;
            this.labelINFO.ForeColor = System.Drawing.Color.White;
            this.labelINFO.Location = new System.Drawing.Point(12, 148);
            this.labelINFO.Name = "labelINFO";
            this.labelINFO.Size = new System.Drawing.Size(32, 16);
            this.labelINFO.TabIndex = 9;
            this.labelINFO.Text = "      ";
            // 
            // progressBarBande
            // 
            this.progressBarBande.Location = new System.Drawing.Point(12, 220);
            this.progressBarBande.Name = "progressBarBande";
            this.progressBarBande.Size = new System.Drawing.Size(543, 23);
            this.progressBarBande.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(109, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "Call Sign";
            // 
            // textBoxCalSign
            // 
            this.textBoxCalSign.Location = new System.Drawing.Point(190, 117);
            this.textBoxCalSign.Name = "textBoxCalSign";
            this.textBoxCalSign.Size = new System.Drawing.Size(163, 22);
            this.textBoxCalSign.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(365, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 16);
            this.label5.TabIndex = 13;
            this.label5.Text = "(Max 8 char)";
            // 
            // dataGridBande
            // 
            this.dataGridBande.AllowUserToAddRows = false;
            this.dataGridBande.AllowUserToDeleteRows = false;
            this.dataGridBande.AllowUserToResizeRows = false;
            this.dataGridBande.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridBande.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridBande.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26});
            this.dataGridBande.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridBande.Location = new System.Drawing.Point(13, 250);
            this.dataGridBande.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridBande.Name = "dataGridBande";
            this.dataGridBande.RowHeadersVisible = false;
            this.dataGridBande.Size = new System.Drawing.Size(542, 288);
            this.dataGridBande.TabIndex = 43;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn8.HeaderText = "#";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.HeaderText = "Lower Frequency";
            this.dataGridViewTextBoxColumn25.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn25.Width = 250;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "Higher Frequency";
            this.dataGridViewTextBoxColumn26.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn26.Width = 250;
            // 
            // dataGridViewLogBande
            // 
            this.dataGridViewLogBande.AllowUserToAddRows = false;
            this.dataGridViewLogBande.AllowUserToDeleteRows = false;
            this.dataGridViewLogBande.AllowUserToResizeColumns = false;
            this.dataGridViewLogBande.AllowUserToResizeRows = false;
            this.dataGridViewLogBande.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewLogBande.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogBande.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn34,
            this.Column30,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn36,
            this.dataGridViewTextBoxColumn37});
            this.dataGridViewLogBande.Location = new System.Drawing.Point(15, 602);
            this.dataGridViewLogBande.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewLogBande.Name = "dataGridViewLogBande";
            this.dataGridViewLogBande.ReadOnly = true;
            this.dataGridViewLogBande.RowHeadersVisible = false;
            this.dataGridViewLogBande.Size = new System.Drawing.Size(540, 220);
            this.dataGridViewLogBande.TabIndex = 54;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.HeaderText = "N.Aggiornamento";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            this.dataGridViewTextBoxColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn34.Width = 150;
            // 
            // Column30
            // 
            this.Column30.HeaderText = "Nazione";
            this.Column30.Name = "Column30";
            this.Column30.ReadOnly = true;
            this.Column30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column30.Width = 150;
            // 
            // dataGridViewTextBoxColumn35
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn35.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn35.HeaderText = "Firma";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            this.dataGridViewTextBoxColumn35.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn35.Width = 150;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.HeaderText = "Data Ora";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            this.dataGridViewTextBoxColumn36.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn36.Width = 200;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.HeaderText = "CallSign";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            this.dataGridViewTextBoxColumn37.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn37.Width = 200;
            // 
            // checkBoxEnableResetLog
            // 
            this.checkBoxEnableResetLog.AutoSize = true;
            this.checkBoxEnableResetLog.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.checkBoxEnableResetLog.Location = new System.Drawing.Point(386, 566);
            this.checkBoxEnableResetLog.Name = "checkBoxEnableResetLog";
            this.checkBoxEnableResetLog.Size = new System.Drawing.Size(146, 20);
            this.checkBoxEnableResetLog.TabIndex = 53;
            this.checkBoxEnableResetLog.Text = "Enable Reset Bande";
            this.checkBoxEnableResetLog.UseVisualStyleBackColor = true;
            this.checkBoxEnableResetLog.CheckedChanged += new System.EventHandler(this.checkBoxEnableResetLog_CheckedChanged);
            // 
            // buttonResetLogBande
            // 
            this.buttonResetLogBande.Enabled = false;
            this.buttonResetLogBande.Location = new System.Drawing.Point(190, 555);
            this.buttonResetLogBande.Name = "buttonResetLogBande";
            this.buttonResetLogBande.Size = new System.Drawing.Size(169, 40);
            this.buttonResetLogBande.TabIndex = 52;
            this.buttonResetLogBande.Text = "RESET LOGBANDE";
            this.buttonResetLogBande.UseVisualStyleBackColor = true;
            this.buttonResetLogBande.Click += new System.EventHandler(this.buttonResetLogBande_Click);
            // 
            // buttonReadLogBande
            // 
            this.buttonReadLogBande.Enabled = false;
            this.buttonReadLogBande.Location = new System.Drawing.Point(15, 555);
            this.buttonReadLogBande.Name = "buttonReadLogBande";
            this.buttonReadLogBande.Size = new System.Drawing.Size(169, 40);
            this.buttonReadLogBande.TabIndex = 55;
            this.buttonReadLogBande.Text = "READ LOG BANDE";
            this.buttonReadLogBande.UseVisualStyleBackColor = true;
            this.buttonReadLogBande.Click += new System.EventHandler(this.buttonReadLogBande_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(568, 837);
            this.Controls.Add(this.buttonReadLogBande);
            this.Controls.Add(this.dataGridViewLogBande);
            this.Controls.Add(this.checkBoxEnableResetLog);
            this.Controls.Add(this.buttonResetLogBande);
            this.Controls.Add(this.dataGridBande);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxCalSign);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBarBande);
            this.Controls.Add(this.labelINFO);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.buttonWRBANDE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelverUI);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxCOM);
            this.Controls.Add(this.buttonDiscovery);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BAND PLAN ver.1.0";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridBande)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogBande)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonDiscovery;
        private System.Windows.Forms.ComboBox comboBoxCOM;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Label textBoxSN;
        private System.Windows.Forms.Label labelverUI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonWRBANDE;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label labelINFO;
        private System.Windows.Forms.ProgressBar progressBarBande;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxCalSign;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGridBande;
        private System.Windows.Forms.DataGridView dataGridViewLogBande;
        private System.Windows.Forms.CheckBox checkBoxEnableResetLog;
        private System.Windows.Forms.Button buttonResetLogBande;
        private System.Windows.Forms.Button buttonReadLogBande;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
    }
}
