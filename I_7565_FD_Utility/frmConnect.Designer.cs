namespace I_7565_FD_Utility
{
    partial class frmConnect
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox cboDevice;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox grpPort_P1;
        private System.Windows.Forms.CheckBox chkEnable_P1;
        private System.Windows.Forms.Label lblBusMode_P1;
        private System.Windows.Forms.ComboBox cboBusMode_P1;
        private System.Windows.Forms.Label lblArbitrationBR_P1;
        private System.Windows.Forms.ComboBox cboArbitrationBR_P1;
        private System.Windows.Forms.Label lblDataPhaseBR_P1;
        private System.Windows.Forms.ComboBox cboDataPhaseBR_P1;
        private System.Windows.Forms.CheckBox chkNonISO_P1;
        private System.Windows.Forms.CheckBox chkBusMonitoring_P1;
        private System.Windows.Forms.GroupBox grpPort_P2;
        private System.Windows.Forms.CheckBox chkEnable_P2;
        private System.Windows.Forms.Label lblBusMode_P2;
        private System.Windows.Forms.ComboBox cboBusMode_P2;
        private System.Windows.Forms.Label lblArbitrationBR_P2;
        private System.Windows.Forms.ComboBox cboArbitrationBR_P2;
        private System.Windows.Forms.Label lblDataPhaseBR_P2;
        private System.Windows.Forms.ComboBox cboDataPhaseBR_P2;
        private System.Windows.Forms.CheckBox chkNonISO_P2;
        private System.Windows.Forms.CheckBox chkBusMonitoring_P2;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [Windows Forms Designer Generated Code]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDevice = new System.Windows.Forms.Label();
            this.cboDevice = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpPort_P1 = new System.Windows.Forms.GroupBox();
            this.chkEnable_P1 = new System.Windows.Forms.CheckBox();
            this.lblBusMode_P1 = new System.Windows.Forms.Label();
            this.cboBusMode_P1 = new System.Windows.Forms.ComboBox();
            this.lblArbitrationBR_P1 = new System.Windows.Forms.Label();
            this.cboArbitrationBR_P1 = new System.Windows.Forms.ComboBox();
            this.lblDataPhaseBR_P1 = new System.Windows.Forms.Label();
            this.cboDataPhaseBR_P1 = new System.Windows.Forms.ComboBox();
            this.chkNonISO_P1 = new System.Windows.Forms.CheckBox();
            this.chkBusMonitoring_P1 = new System.Windows.Forms.CheckBox();
            this.grpPort_P2 = new System.Windows.Forms.GroupBox();
            this.chkEnable_P2 = new System.Windows.Forms.CheckBox();
            this.lblBusMode_P2 = new System.Windows.Forms.Label();
            this.cboBusMode_P2 = new System.Windows.Forms.ComboBox();
            this.lblArbitrationBR_P2 = new System.Windows.Forms.Label();
            this.cboArbitrationBR_P2 = new System.Windows.Forms.ComboBox();
            this.lblDataPhaseBR_P2 = new System.Windows.Forms.Label();
            this.cboDataPhaseBR_P2 = new System.Windows.Forms.ComboBox();
            this.chkNonISO_P2 = new System.Windows.Forms.CheckBox();
            this.chkBusMonitoring_P2 = new System.Windows.Forms.CheckBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPort_P1.SuspendLayout();
            this.grpPort_P2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(12, 16);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(56, 16);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Module:";
            // 
            // cboDevice
            // 
            this.cboDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevice.FormattingEnabled = true;
            this.cboDevice.Location = new System.Drawing.Point(84, 12);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new System.Drawing.Size(300, 24);
            this.cboDevice.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(84, 44);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 16);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "";
            // 
            // grpPort_P1
            // 
            this.grpPort_P1.Controls.Add(this.chkEnable_P1);
            this.grpPort_P1.Controls.Add(this.lblBusMode_P1);
            this.grpPort_P1.Controls.Add(this.cboBusMode_P1);
            this.grpPort_P1.Controls.Add(this.lblArbitrationBR_P1);
            this.grpPort_P1.Controls.Add(this.cboArbitrationBR_P1);
            this.grpPort_P1.Controls.Add(this.lblDataPhaseBR_P1);
            this.grpPort_P1.Controls.Add(this.cboDataPhaseBR_P1);
            this.grpPort_P1.Controls.Add(this.chkNonISO_P1);
            this.grpPort_P1.Controls.Add(this.chkBusMonitoring_P1);
            this.grpPort_P1.Location = new System.Drawing.Point(12, 72);
            this.grpPort_P1.Name = "grpPort_P1";
            this.grpPort_P1.Size = new System.Drawing.Size(280, 192);
            this.grpPort_P1.TabIndex = 3;
            this.grpPort_P1.TabStop = false;
            this.grpPort_P1.Text = "CAN Port 1";
            // 
            // chkEnable_P1
            // 
            this.chkEnable_P1.Checked = true;
            this.chkEnable_P1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable_P1.Location = new System.Drawing.Point(16, 24);
            this.chkEnable_P1.Name = "chkEnable_P1";
            this.chkEnable_P1.Size = new System.Drawing.Size(120, 24);
            this.chkEnable_P1.TabIndex = 0;
            this.chkEnable_P1.Text = "Enable";
            this.chkEnable_P1.UseVisualStyleBackColor = true;
            // 
            // lblBusMode_P1
            // 
            this.lblBusMode_P1.AutoSize = true;
            this.lblBusMode_P1.Location = new System.Drawing.Point(16, 60);
            this.lblBusMode_P1.Name = "lblBusMode_P1";
            this.lblBusMode_P1.Size = new System.Drawing.Size(120, 16);
            this.lblBusMode_P1.TabIndex = 1;
            this.lblBusMode_P1.Text = "Bus Mode:";
            // 
            // cboBusMode_P1
            // 
            this.cboBusMode_P1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBusMode_P1.FormattingEnabled = true;
            this.cboBusMode_P1.Items.AddRange(new object[] {
            "CAN 2.0",
            "CAN FD"});
            this.cboBusMode_P1.Location = new System.Drawing.Point(152, 56);
            this.cboBusMode_P1.Name = "cboBusMode_P1";
            this.cboBusMode_P1.Size = new System.Drawing.Size(112, 24);
            this.cboBusMode_P1.TabIndex = 2;
            // 
            // lblArbitrationBR_P1
            // 
            this.lblArbitrationBR_P1.AutoSize = true;
            this.lblArbitrationBR_P1.Location = new System.Drawing.Point(16, 92);
            this.lblArbitrationBR_P1.Name = "lblArbitrationBR_P1";
            this.lblArbitrationBR_P1.Size = new System.Drawing.Size(120, 16);
            this.lblArbitrationBR_P1.TabIndex = 3;
            this.lblArbitrationBR_P1.Text = "Arbitration (bps):";
            // 
            // cboArbitrationBR_P1
            // 
            this.cboArbitrationBR_P1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArbitrationBR_P1.FormattingEnabled = true;
            this.cboArbitrationBR_P1.Items.AddRange(new object[] {
            "125000",
            "250000",
            "500000",
            "1000000"});
            this.cboArbitrationBR_P1.Location = new System.Drawing.Point(152, 88);
            this.cboArbitrationBR_P1.Name = "cboArbitrationBR_P1";
            this.cboArbitrationBR_P1.Size = new System.Drawing.Size(112, 24);
            this.cboArbitrationBR_P1.TabIndex = 4;
            // 
            // lblDataPhaseBR_P1
            // 
            this.lblDataPhaseBR_P1.AutoSize = true;
            this.lblDataPhaseBR_P1.Location = new System.Drawing.Point(16, 124);
            this.lblDataPhaseBR_P1.Name = "lblDataPhaseBR_P1";
            this.lblDataPhaseBR_P1.Size = new System.Drawing.Size(120, 16);
            this.lblDataPhaseBR_P1.TabIndex = 5;
            this.lblDataPhaseBR_P1.Text = "Data Phase (bps):";
            // 
            // cboDataPhaseBR_P1
            // 
            this.cboDataPhaseBR_P1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataPhaseBR_P1.FormattingEnabled = true;
            this.cboDataPhaseBR_P1.Items.AddRange(new object[] {
            "1000000",
            "2000000",
            "4000000",
            "5000000"});
            this.cboDataPhaseBR_P1.Location = new System.Drawing.Point(152, 120);
            this.cboDataPhaseBR_P1.Name = "cboDataPhaseBR_P1";
            this.cboDataPhaseBR_P1.Size = new System.Drawing.Size(112, 24);
            this.cboDataPhaseBR_P1.TabIndex = 6;
            // 
            // chkNonISO_P1
            // 
            this.chkNonISO_P1.Location = new System.Drawing.Point(16, 156);
            this.chkNonISO_P1.Name = "chkNonISO_P1";
            this.chkNonISO_P1.Size = new System.Drawing.Size(112, 24);
            this.chkNonISO_P1.TabIndex = 7;
            this.chkNonISO_P1.Text = "Non-ISO";
            this.chkNonISO_P1.UseVisualStyleBackColor = true;
            // 
            // chkBusMonitoring_P1
            // 
            this.chkBusMonitoring_P1.Location = new System.Drawing.Point(136, 156);
            this.chkBusMonitoring_P1.Name = "chkBusMonitoring_P1";
            this.chkBusMonitoring_P1.Size = new System.Drawing.Size(136, 24);
            this.chkBusMonitoring_P1.TabIndex = 8;
            this.chkBusMonitoring_P1.Text = "Bus Monitoring";
            this.chkBusMonitoring_P1.UseVisualStyleBackColor = true;
            // 
            // grpPort_P2
            // 
            this.grpPort_P2.Controls.Add(this.chkEnable_P2);
            this.grpPort_P2.Controls.Add(this.lblBusMode_P2);
            this.grpPort_P2.Controls.Add(this.cboBusMode_P2);
            this.grpPort_P2.Controls.Add(this.lblArbitrationBR_P2);
            this.grpPort_P2.Controls.Add(this.cboArbitrationBR_P2);
            this.grpPort_P2.Controls.Add(this.lblDataPhaseBR_P2);
            this.grpPort_P2.Controls.Add(this.cboDataPhaseBR_P2);
            this.grpPort_P2.Controls.Add(this.chkNonISO_P2);
            this.grpPort_P2.Controls.Add(this.chkBusMonitoring_P2);
            this.grpPort_P2.Location = new System.Drawing.Point(304, 72);
            this.grpPort_P2.Name = "grpPort_P2";
            this.grpPort_P2.Size = new System.Drawing.Size(280, 192);
            this.grpPort_P2.TabIndex = 4;
            this.grpPort_P2.TabStop = false;
            this.grpPort_P2.Text = "CAN Port 2";
            // 
            // chkEnable_P2
            // 
            this.chkEnable_P2.Checked = true;
            this.chkEnable_P2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable_P2.Location = new System.Drawing.Point(16, 24);
            this.chkEnable_P2.Name = "chkEnable_P2";
            this.chkEnable_P2.Size = new System.Drawing.Size(120, 24);
            this.chkEnable_P2.TabIndex = 0;
            this.chkEnable_P2.Text = "Enable";
            this.chkEnable_P2.UseVisualStyleBackColor = true;
            // 
            // lblBusMode_P2
            // 
            this.lblBusMode_P2.AutoSize = true;
            this.lblBusMode_P2.Location = new System.Drawing.Point(16, 60);
            this.lblBusMode_P2.Name = "lblBusMode_P2";
            this.lblBusMode_P2.Size = new System.Drawing.Size(120, 16);
            this.lblBusMode_P2.TabIndex = 1;
            this.lblBusMode_P2.Text = "Bus Mode:";
            // 
            // cboBusMode_P2
            // 
            this.cboBusMode_P2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBusMode_P2.FormattingEnabled = true;
            this.cboBusMode_P2.Items.AddRange(new object[] {
            "CAN 2.0",
            "CAN FD"});
            this.cboBusMode_P2.Location = new System.Drawing.Point(152, 56);
            this.cboBusMode_P2.Name = "cboBusMode_P2";
            this.cboBusMode_P2.Size = new System.Drawing.Size(112, 24);
            this.cboBusMode_P2.TabIndex = 2;
            // 
            // lblArbitrationBR_P2
            // 
            this.lblArbitrationBR_P2.AutoSize = true;
            this.lblArbitrationBR_P2.Location = new System.Drawing.Point(16, 92);
            this.lblArbitrationBR_P2.Name = "lblArbitrationBR_P2";
            this.lblArbitrationBR_P2.Size = new System.Drawing.Size(120, 16);
            this.lblArbitrationBR_P2.TabIndex = 3;
            this.lblArbitrationBR_P2.Text = "Arbitration (bps):";
            // 
            // cboArbitrationBR_P2
            // 
            this.cboArbitrationBR_P2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArbitrationBR_P2.FormattingEnabled = true;
            this.cboArbitrationBR_P2.Items.AddRange(new object[] {
            "125000",
            "250000",
            "500000",
            "1000000"});
            this.cboArbitrationBR_P2.Location = new System.Drawing.Point(152, 88);
            this.cboArbitrationBR_P2.Name = "cboArbitrationBR_P2";
            this.cboArbitrationBR_P2.Size = new System.Drawing.Size(112, 24);
            this.cboArbitrationBR_P2.TabIndex = 4;
            // 
            // lblDataPhaseBR_P2
            // 
            this.lblDataPhaseBR_P2.AutoSize = true;
            this.lblDataPhaseBR_P2.Location = new System.Drawing.Point(16, 124);
            this.lblDataPhaseBR_P2.Name = "lblDataPhaseBR_P2";
            this.lblDataPhaseBR_P2.Size = new System.Drawing.Size(120, 16);
            this.lblDataPhaseBR_P2.TabIndex = 5;
            this.lblDataPhaseBR_P2.Text = "Data Phase (bps):";
            // 
            // cboDataPhaseBR_P2
            // 
            this.cboDataPhaseBR_P2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataPhaseBR_P2.FormattingEnabled = true;
            this.cboDataPhaseBR_P2.Items.AddRange(new object[] {
            "1000000",
            "2000000",
            "4000000",
            "5000000"});
            this.cboDataPhaseBR_P2.Location = new System.Drawing.Point(152, 120);
            this.cboDataPhaseBR_P2.Name = "cboDataPhaseBR_P2";
            this.cboDataPhaseBR_P2.Size = new System.Drawing.Size(112, 24);
            this.cboDataPhaseBR_P2.TabIndex = 6;
            // 
            // chkNonISO_P2
            // 
            this.chkNonISO_P2.Location = new System.Drawing.Point(16, 156);
            this.chkNonISO_P2.Name = "chkNonISO_P2";
            this.chkNonISO_P2.Size = new System.Drawing.Size(112, 24);
            this.chkNonISO_P2.TabIndex = 7;
            this.chkNonISO_P2.Text = "Non-ISO";
            this.chkNonISO_P2.UseVisualStyleBackColor = true;
            // 
            // chkBusMonitoring_P2
            // 
            this.chkBusMonitoring_P2.Location = new System.Drawing.Point(136, 156);
            this.chkBusMonitoring_P2.Name = "chkBusMonitoring_P2";
            this.chkBusMonitoring_P2.Size = new System.Drawing.Size(136, 24);
            this.chkBusMonitoring_P2.TabIndex = 8;
            this.chkBusMonitoring_P2.Text = "Bus Monitoring";
            this.chkBusMonitoring_P2.UseVisualStyleBackColor = true;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(404, 276);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(84, 28);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(500, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmConnect
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(596, 316);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.cboDevice);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.grpPort_P1);
            this.Controls.Add(this.grpPort_P2);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect";
            this.Load += new System.EventHandler(this.frmConnect_Load);
            this.grpPort_P1.ResumeLayout(false);
            this.grpPort_P1.PerformLayout();
            this.grpPort_P2.ResumeLayout(false);
            this.grpPort_P2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
