using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;

namespace I_7565_FD_Utility
{
    public partial class mainForm : Form
    {
        
        /// <summary>
        /// Port 2 text boxes share port 1's KeyPress and Leave handlers; send and receive groups
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsploadConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tspsaveConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tspsaveReceivedData = new System.Windows.Forms.ToolStripMenuItem();
            this.tspExit = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tspDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspModuleConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage_EN = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage_TC = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLanguage_SC = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslabel_ModuleName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatus_Split1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslabel_PortStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatus_Split2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslabel_Baudrate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatus_Split3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslabel_LANNOTRA = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabCtl_CANPort = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpRecvMsg_P1 = new System.Windows.Forms.GroupBox();
            this.btnRecordData_P1 = new System.Windows.Forms.Button();
            this.rdoRecvMsg_P1_OverwriteMode = new System.Windows.Forms.RadioButton();
            this.rdoRecvMsg_P1_ScrollMode = new System.Windows.Forms.RadioButton();
            this.chkRecvMsg_P1_Scroll = new System.Windows.Forms.CheckBox();
            this.txtRecvMsg_P1_RecvCnt = new System.Windows.Forms.TextBox();
            this.lblRecvCnt_P1 = new System.Windows.Forms.Label();
            this.btnRecvMsg_P1_Clear = new System.Windows.Forms.Button();
            this.btnRecvMsg_P1_RxPause = new System.Windows.Forms.Button();
            this.dgvRecvMsg_P1 = new System.Windows.Forms.DataGridView();
            this.grpSendMsg_P1 = new System.Windows.Forms.GroupBox();
            this.txtHWSendCnt_P1 = new System.Windows.Forms.TextBox();
            this.chkHWSendCnt_P1 = new System.Windows.Forms.CheckBox();
            this.dgvSendMsg_P1 = new System.Windows.Forms.DataGridView();
            this.grpSendMsgConfig_P1 = new System.Windows.Forms.GroupBox();
            this.cboSendMsg_P1_FDF = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSendMsg_P1_ID = new System.Windows.Forms.TextBox();
            this.txtSendMsg_P1_Timer = new System.Windows.Forms.TextBox();
            this.txtSendMsg_P1_Data = new System.Windows.Forms.TextBox();
            this.cboSendMsg_P1_DLC = new System.Windows.Forms.ComboBox();
            this.cboSendMsg_P1_RTR = new System.Windows.Forms.ComboBox();
            this.cboSendMsg_P1_Mode = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSendMsg_P1_SendCnt = new System.Windows.Forms.TextBox();
            this.lblSendCnt_P1 = new System.Windows.Forms.Label();
            this.btnSendMsg_P1_ClrCnt = new System.Windows.Forms.Button();
            this.btnSendMsg_P1_HWSend = new System.Windows.Forms.Button();
            this.btnSendMsg_P1_Send = new System.Windows.Forms.Button();
            this.btnSendMsg_P1_DelTable = new System.Windows.Forms.Button();
            this.btnSendMsg_P1_Delete = new System.Windows.Forms.Button();
            this.btnSendMsg_P1_Modify = new System.Windows.Forms.Button();
            this.btnSendMsg_P1_Add = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpRecvMsg_P2 = new System.Windows.Forms.GroupBox();
            this.btnRecordData_P2 = new System.Windows.Forms.Button();
            this.rdoRecvMsg_P2_OverwriteMode = new System.Windows.Forms.RadioButton();
            this.rdoRecvMsg_P2_ScrollMode = new System.Windows.Forms.RadioButton();
            this.chkRecvMsg_P2_Scroll = new System.Windows.Forms.CheckBox();
            this.txtRecvMsg_P2_RecvCnt = new System.Windows.Forms.TextBox();
            this.lblRecvCnt_P2 = new System.Windows.Forms.Label();
            this.btnRecvMsg_P2_Clear = new System.Windows.Forms.Button();
            this.btnRecvMsg_P2_RxPause = new System.Windows.Forms.Button();
            this.dgvRecvMsg_P2 = new System.Windows.Forms.DataGridView();
            this.grpSendMsg_P2 = new System.Windows.Forms.GroupBox();
            this.txtHWSendCnt_P2 = new System.Windows.Forms.TextBox();
            this.chkHWSendCnt_P2 = new System.Windows.Forms.CheckBox();
            this.dgvSendMsg_P2 = new System.Windows.Forms.DataGridView();
            this.grpSendMsgConfig_P2 = new System.Windows.Forms.GroupBox();
            this.cboSendMsg_P2_FDF = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSendMsg_P2_ID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSendMsg_P2_Timer = new System.Windows.Forms.TextBox();
            this.txtSendMsg_P2_Data = new System.Windows.Forms.TextBox();
            this.cboSendMsg_P2_DLC = new System.Windows.Forms.ComboBox();
            this.cboSendMsg_P2_RTR = new System.Windows.Forms.ComboBox();
            this.cboSendMsg_P2_Mode = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSendMsg_P2_SendCnt = new System.Windows.Forms.TextBox();
            this.lblSendCnt_P2 = new System.Windows.Forms.Label();
            this.btnSendMsg_P2_ClrCnt = new System.Windows.Forms.Button();
            this.btnSendMsg_P2_HWSend = new System.Windows.Forms.Button();
            this.btnSendMsg_P2_Send = new System.Windows.Forms.Button();
            this.btnSendMsg_P2_DelTable = new System.Windows.Forms.Button();
            this.btnSendMsg_P2_Delete = new System.Windows.Forms.Button();
            this.btnSendMsg_P2_Modify = new System.Windows.Forms.Button();
            this.btnSendMsg_P2_Add = new System.Windows.Forms.Button();
            this.tmrModuleAlive = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabCtl_CANPort.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpRecvMsg_P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecvMsg_P1)).BeginInit();
            this.grpSendMsg_P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendMsg_P1)).BeginInit();
            this.grpSendMsgConfig_P1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpRecvMsg_P2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecvMsg_P2)).BeginInit();
            this.grpSendMsg_P2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendMsg_P2)).BeginInit();
            this.grpSendMsgConfig_P2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(724, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsploadConfiguration,
            this.tspsaveConfiguration,
            this.tspsaveReceivedData,
            this.tspExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            // 
            // tsploadConfiguration
            // 
            this.tsploadConfiguration.Enabled = false;
            this.tsploadConfiguration.Name = "tsploadConfiguration";
            this.tsploadConfiguration.Size = new System.Drawing.Size(163, 22);
            this.tsploadConfiguration.Text = "Load Configuration";
            this.tsploadConfiguration.Click += new System.EventHandler(this.tsploadConfiguration_Click);
            // 
            // tspsaveConfiguration
            // 
            this.tspsaveConfiguration.Enabled = false;
            this.tspsaveConfiguration.Name = "tspsaveConfiguration";
            this.tspsaveConfiguration.Size = new System.Drawing.Size(163, 22);
            this.tspsaveConfiguration.Text = "Save Configuration";
            this.tspsaveConfiguration.Click += new System.EventHandler(this.tspsaveConfiguration_Click);
            // 
            // tspsaveReceivedData
            // 
            this.tspsaveReceivedData.Enabled = false;
            this.tspsaveReceivedData.Name = "tspsaveReceivedData";
            this.tspsaveReceivedData.Size = new System.Drawing.Size(163, 22);
            this.tspsaveReceivedData.Text = "Save Received Data";
            this.tspsaveReceivedData.Click += new System.EventHandler(this.tspsaveReceivedData_Click);
            // 
            // tspExit
            // 
            this.tspExit.Name = "tspExit";
            this.tspExit.Size = new System.Drawing.Size(163, 22);
            this.tspExit.Text = "Exit";
            this.tspExit.Click += new System.EventHandler(this.tspExit_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspConnect,
            this.tspDisconnect});
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.connectToolStripMenuItem.Text = "Connect";
            // 
            // tspConnect
            // 
            this.tspConnect.Name = "tspConnect";
            this.tspConnect.Size = new System.Drawing.Size(136, 22);
            this.tspConnect.Text = "Connect to  ...";
            this.tspConnect.Click += new System.EventHandler(this.tspConnect_Click);
            // 
            // tspDisconnect
            // 
            this.tspDisconnect.Enabled = false;
            this.tspDisconnect.Name = "tspDisconnect";
            this.tspDisconnect.Size = new System.Drawing.Size(136, 22);
            this.tspDisconnect.Text = "Disconnect";
            this.tspDisconnect.Click += new System.EventHandler(this.tspDisconnect_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspModuleConfig,
            this.tspLanguage});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // tspModuleConfig
            // 
            this.tspModuleConfig.Name = "tspModuleConfig";
            this.tspModuleConfig.Size = new System.Drawing.Size(175, 22);
            this.tspModuleConfig.Text = "Module Configuration";
            this.tspModuleConfig.Click += new System.EventHandler(this.tspModuleConfig_Click);
            // 
            // tspLanguage
            // 
            this.tspLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspLanguage_EN,
            this.tspLanguage_TC,
            this.tspLanguage_SC});
            this.tspLanguage.Name = "tspLanguage";
            this.tspLanguage.Size = new System.Drawing.Size(175, 22);
            this.tspLanguage.Text = "Language";
            // 
            // tspLanguage_EN
            // 
            this.tspLanguage_EN.Name = "tspLanguage_EN";
            this.tspLanguage_EN.Size = new System.Drawing.Size(161, 22);
            this.tspLanguage_EN.Text = "English";
            this.tspLanguage_EN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tspLanguage_EN_MouseUp);
            // 
            // tspLanguage_TC
            // 
            this.tspLanguage_TC.Name = "tspLanguage_TC";
            this.tspLanguage_TC.Size = new System.Drawing.Size(161, 22);
            this.tspLanguage_TC.Text = "Traditional Chinese";
            this.tspLanguage_TC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tspLanguage_TC_MouseUp);
            // 
            // tspLanguage_SC
            // 
            this.tspLanguage_SC.Name = "tspLanguage_SC";
            this.tspLanguage_SC.Size = new System.Drawing.Size(161, 22);
            this.tspLanguage_SC.Text = "Simplified Chinese";
            this.tspLanguage_SC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tspLanguage_SC_MouseUp);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // tspAbout
            // 
            this.tspAbout.Name = "tspAbout";
            this.tspAbout.Size = new System.Drawing.Size(99, 22);
            this.tspAbout.Text = "About";
            this.tspAbout.Click += new System.EventHandler(this.tspAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Arial", 11.25F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslabel_ModuleName,
            this.toolStripStatus_Split1,
            this.tsslabel_PortStatus,
            this.toolStripStatus_Split2,
            this.tsslabel_Baudrate,
            this.toolStripStatus_Split3,
            this.tsslabel_LANNOTRA});
            this.statusStrip.Location = new System.Drawing.Point(0, 641);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(724, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tsslabel_ModuleName
            // 
            this.tsslabel_ModuleName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tsslabel_ModuleName.Name = "tsslabel_ModuleName";
            this.tsslabel_ModuleName.Size = new System.Drawing.Size(174, 17);
            this.tsslabel_ModuleName.Spring = true;
            this.tsslabel_ModuleName.Text = "ModuleName: I-7565-FD";
            // 
            // toolStripStatus_Split1
            // 
            this.toolStripStatus_Split1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatus_Split1.Name = "toolStripStatus_Split1";
            this.toolStripStatus_Split1.Size = new System.Drawing.Size(4, 17);
            // 
            // tsslabel_PortStatus
            // 
            this.tsslabel_PortStatus.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tsslabel_PortStatus.Name = "tsslabel_PortStatus";
            this.tsslabel_PortStatus.Size = new System.Drawing.Size(174, 17);
            this.tsslabel_PortStatus.Spring = true;
            this.tsslabel_PortStatus.Text = "PortStatus: Disable";
            // 
            // toolStripStatus_Split2
            // 
            this.toolStripStatus_Split2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatus_Split2.Name = "toolStripStatus_Split2";
            this.toolStripStatus_Split2.Size = new System.Drawing.Size(4, 17);
            // 
            // tsslabel_Baudrate
            // 
            this.tsslabel_Baudrate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tsslabel_Baudrate.Name = "tsslabel_Baudrate";
            this.tsslabel_Baudrate.Size = new System.Drawing.Size(174, 17);
            this.tsslabel_Baudrate.Spring = true;
            this.tsslabel_Baudrate.Text = "Baudrate: ?? kbps";
            // 
            // toolStripStatus_Split3
            // 
            this.toolStripStatus_Split3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatus_Split3.Name = "toolStripStatus_Split3";
            this.toolStripStatus_Split3.Size = new System.Drawing.Size(4, 17);
            // 
            // tsslabel_LANNOTRA
            // 
            this.tsslabel_LANNOTRA.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tsslabel_LANNOTRA.Name = "tsslabel_LANNOTRA";
            this.tsslabel_LANNOTRA.Size = new System.Drawing.Size(174, 17);
            this.tsslabel_LANNOTRA.Spring = true;
            this.tsslabel_LANNOTRA.Text = "ICP DAS Co., LTD.";
            // 
            // tabCtl_CANPort
            // 
            this.tabCtl_CANPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtl_CANPort.Controls.Add(this.tabPage1);
            this.tabCtl_CANPort.Controls.Add(this.tabPage2);
            this.tabCtl_CANPort.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabCtl_CANPort.Location = new System.Drawing.Point(8, 32);
            this.tabCtl_CANPort.Name = "tabCtl_CANPort";
            this.tabCtl_CANPort.SelectedIndex = 0;
            this.tabCtl_CANPort.Size = new System.Drawing.Size(709, 600);
            this.tabCtl_CANPort.TabIndex = 5;
            this.tabCtl_CANPort.SelectedIndexChanged += new System.EventHandler(this.tabCtl_CANPort_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.grpRecvMsg_P1);
            this.tabPage1.Controls.Add(this.grpSendMsg_P1);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(701, 574);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "   Port 1   ";
            // 
            // grpRecvMsg_P1
            // 
            this.grpRecvMsg_P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grpRecvMsg_P1.Controls.Add(this.btnRecordData_P1);
            this.grpRecvMsg_P1.Controls.Add(this.rdoRecvMsg_P1_OverwriteMode);
            this.grpRecvMsg_P1.Controls.Add(this.rdoRecvMsg_P1_ScrollMode);
            this.grpRecvMsg_P1.Controls.Add(this.chkRecvMsg_P1_Scroll);
            this.grpRecvMsg_P1.Controls.Add(this.txtRecvMsg_P1_RecvCnt);
            this.grpRecvMsg_P1.Controls.Add(this.lblRecvCnt_P1);
            this.grpRecvMsg_P1.Controls.Add(this.btnRecvMsg_P1_Clear);
            this.grpRecvMsg_P1.Controls.Add(this.btnRecvMsg_P1_RxPause);
            this.grpRecvMsg_P1.Controls.Add(this.dgvRecvMsg_P1);
            this.grpRecvMsg_P1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.grpRecvMsg_P1.Location = new System.Drawing.Point(8, 280);
            this.grpRecvMsg_P1.Name = "grpRecvMsg_P1";
            this.grpRecvMsg_P1.Size = new System.Drawing.Size(685, 288);
            this.grpRecvMsg_P1.TabIndex = 1;
            this.grpRecvMsg_P1.TabStop = false;
            this.grpRecvMsg_P1.Text = "CAN1 Receive Message";
            this.grpRecvMsg_P1.Visible = false;
            // 
            // btnRecordData_P1
            // 
            this.btnRecordData_P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnRecordData_P1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnRecordData_P1.Location = new System.Drawing.Point(165, 258);
            this.btnRecordData_P1.Name = "btnRecordData_P1";
            this.btnRecordData_P1.Size = new System.Drawing.Size(108, 26);
            this.btnRecordData_P1.TabIndex = 25;
            this.btnRecordData_P1.Text = "Start Record";
            this.btnRecordData_P1.UseVisualStyleBackColor = false;
            this.btnRecordData_P1.Click += new System.EventHandler(this.btnRecordData_P1_Click);
            // 
            // rdoRecvMsg_P1_OverwriteMode
            // 
            this.rdoRecvMsg_P1_OverwriteMode.AutoSize = true;
            this.rdoRecvMsg_P1_OverwriteMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoRecvMsg_P1_OverwriteMode.Location = new System.Drawing.Point(352, 14);
            this.rdoRecvMsg_P1_OverwriteMode.Name = "rdoRecvMsg_P1_OverwriteMode";
            this.rdoRecvMsg_P1_OverwriteMode.Size = new System.Drawing.Size(129, 20);
            this.rdoRecvMsg_P1_OverwriteMode.TabIndex = 24;
            this.rdoRecvMsg_P1_OverwriteMode.Text = "OverWrite Mode";
            this.rdoRecvMsg_P1_OverwriteMode.UseVisualStyleBackColor = true;
            this.rdoRecvMsg_P1_OverwriteMode.CheckedChanged += new System.EventHandler(this.rdoRecvMsg_P1_OverwriteMode_CheckedChanged);
            // 
            // rdoRecvMsg_P1_ScrollMode
            // 
            this.rdoRecvMsg_P1_ScrollMode.AutoSize = true;
            this.rdoRecvMsg_P1_ScrollMode.Checked = true;
            this.rdoRecvMsg_P1_ScrollMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoRecvMsg_P1_ScrollMode.Location = new System.Drawing.Point(240, 14);
            this.rdoRecvMsg_P1_ScrollMode.Name = "rdoRecvMsg_P1_ScrollMode";
            this.rdoRecvMsg_P1_ScrollMode.Size = new System.Drawing.Size(102, 20);
            this.rdoRecvMsg_P1_ScrollMode.TabIndex = 23;
            this.rdoRecvMsg_P1_ScrollMode.TabStop = true;
            this.rdoRecvMsg_P1_ScrollMode.Text = "Scroll Mode";
            this.rdoRecvMsg_P1_ScrollMode.UseVisualStyleBackColor = true;
            this.rdoRecvMsg_P1_ScrollMode.CheckedChanged += new System.EventHandler(this.rdoRecvMsg_P1_ScrollMode_CheckedChanged);
            // 
            // chkRecvMsg_P1_Scroll
            // 
            this.chkRecvMsg_P1_Scroll.AutoSize = true;
            this.chkRecvMsg_P1_Scroll.Checked = true;
            this.chkRecvMsg_P1_Scroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecvMsg_P1_Scroll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkRecvMsg_P1_Scroll.Location = new System.Drawing.Point(560, 14);
            this.chkRecvMsg_P1_Scroll.Name = "chkRecvMsg_P1_Scroll";
            this.chkRecvMsg_P1_Scroll.Size = new System.Drawing.Size(84, 20);
            this.chkRecvMsg_P1_Scroll.TabIndex = 22;
            this.chkRecvMsg_P1_Scroll.Text = "Scrolling";
            this.chkRecvMsg_P1_Scroll.UseVisualStyleBackColor = true;
            this.chkRecvMsg_P1_Scroll.CheckedChanged += new System.EventHandler(this.chkRecvMsg_P1_Scroll_CheckedChanged);
            // 
            // txtRecvMsg_P1_RecvCnt
            // 
            this.txtRecvMsg_P1_RecvCnt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtRecvMsg_P1_RecvCnt.Location = new System.Drawing.Point(558, 258);
            this.txtRecvMsg_P1_RecvCnt.MaxLength = 8;
            this.txtRecvMsg_P1_RecvCnt.Name = "txtRecvMsg_P1_RecvCnt";
            this.txtRecvMsg_P1_RecvCnt.ReadOnly = true;
            this.txtRecvMsg_P1_RecvCnt.Size = new System.Drawing.Size(120, 22);
            this.txtRecvMsg_P1_RecvCnt.TabIndex = 21;
            this.txtRecvMsg_P1_RecvCnt.Text = "0";
            this.txtRecvMsg_P1_RecvCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRecvCnt_P1
            // 
            this.lblRecvCnt_P1.AutoSize = true;
            this.lblRecvCnt_P1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRecvCnt_P1.Location = new System.Drawing.Point(488, 262);
            this.lblRecvCnt_P1.Name = "lblRecvCnt_P1";
            this.lblRecvCnt_P1.Size = new System.Drawing.Size(60, 16);
            this.lblRecvCnt_P1.TabIndex = 20;
            this.lblRecvCnt_P1.Text = "RecvCnt";
            // 
            // btnRecvMsg_P1_Clear
            // 
            this.btnRecvMsg_P1_Clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRecvMsg_P1_Clear.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnRecvMsg_P1_Clear.Location = new System.Drawing.Point(392, 258);
            this.btnRecvMsg_P1_Clear.Name = "btnRecvMsg_P1_Clear";
            this.btnRecvMsg_P1_Clear.Size = new System.Drawing.Size(72, 26);
            this.btnRecvMsg_P1_Clear.TabIndex = 19;
            this.btnRecvMsg_P1_Clear.Text = "Clear";
            this.btnRecvMsg_P1_Clear.UseVisualStyleBackColor = false;
            this.btnRecvMsg_P1_Clear.Click += new System.EventHandler(this.btnRecvMsg_P1_Clear_Click);
            // 
            // btnRecvMsg_P1_RxPause
            // 
            this.btnRecvMsg_P1_RxPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRecvMsg_P1_RxPause.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnRecvMsg_P1_RxPause.Location = new System.Drawing.Point(312, 258);
            this.btnRecvMsg_P1_RxPause.Name = "btnRecvMsg_P1_RxPause";
            this.btnRecvMsg_P1_RxPause.Size = new System.Drawing.Size(80, 26);
            this.btnRecvMsg_P1_RxPause.TabIndex = 18;
            this.btnRecvMsg_P1_RxPause.Text = "Rx Pause";
            this.btnRecvMsg_P1_RxPause.UseVisualStyleBackColor = false;
            this.btnRecvMsg_P1_RxPause.Click += new System.EventHandler(this.btnRecvMsg_P1_RxPause_Click);
            // 
            // dgvRecvMsg_P1
            // 
            this.dgvRecvMsg_P1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dgvRecvMsg_P1.AllowUserToAddRows = false;
            this.dgvRecvMsg_P1.AllowUserToDeleteRows = false;
            this.dgvRecvMsg_P1.AllowUserToResizeColumns = false;
            this.dgvRecvMsg_P1.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRecvMsg_P1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRecvMsg_P1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvRecvMsg_P1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecvMsg_P1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvRecvMsg_P1.ColumnHeadersHeight = 20;
            this.dgvRecvMsg_P1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRecvMsg_P1.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvRecvMsg_P1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRecvMsg_P1.EnableHeadersVisualStyles = false;
            this.dgvRecvMsg_P1.Location = new System.Drawing.Point(8, 40);
            this.dgvRecvMsg_P1.MultiSelect = false;
            this.dgvRecvMsg_P1.Name = "dgvRecvMsg_P1";
            this.dgvRecvMsg_P1.ReadOnly = true;
            this.dgvRecvMsg_P1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecvMsg_P1.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvRecvMsg_P1.RowHeadersVisible = false;
            this.dgvRecvMsg_P1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRecvMsg_P1.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvRecvMsg_P1.RowTemplate.Height = 24;
            this.dgvRecvMsg_P1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecvMsg_P1.ShowCellErrors = false;
            this.dgvRecvMsg_P1.ShowCellToolTips = false;
            this.dgvRecvMsg_P1.ShowEditingIcon = false;
            this.dgvRecvMsg_P1.ShowRowErrors = false;
            this.dgvRecvMsg_P1.Size = new System.Drawing.Size(671, 216);
            this.dgvRecvMsg_P1.TabIndex = 17;
            this.dgvRecvMsg_P1.TabStop = false;
            // 
            // grpSendMsg_P1
            // 
            this.grpSendMsg_P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grpSendMsg_P1.Controls.Add(this.txtHWSendCnt_P1);
            this.grpSendMsg_P1.Controls.Add(this.chkHWSendCnt_P1);
            this.grpSendMsg_P1.Controls.Add(this.dgvSendMsg_P1);
            this.grpSendMsg_P1.Controls.Add(this.grpSendMsgConfig_P1);
            this.grpSendMsg_P1.Controls.Add(this.txtSendMsg_P1_SendCnt);
            this.grpSendMsg_P1.Controls.Add(this.lblSendCnt_P1);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_ClrCnt);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_HWSend);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_Send);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_DelTable);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_Delete);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_Modify);
            this.grpSendMsg_P1.Controls.Add(this.btnSendMsg_P1_Add);
            this.grpSendMsg_P1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.grpSendMsg_P1.Location = new System.Drawing.Point(8, 8);
            this.grpSendMsg_P1.Name = "grpSendMsg_P1";
            this.grpSendMsg_P1.Size = new System.Drawing.Size(688, 264);
            this.grpSendMsg_P1.TabIndex = 0;
            this.grpSendMsg_P1.TabStop = false;
            this.grpSendMsg_P1.Text = "CAN1 Send Message";
            this.grpSendMsg_P1.Visible = false;
            // 
            // txtHWSendCnt_P1
            // 
            this.txtHWSendCnt_P1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtHWSendCnt_P1.Location = new System.Drawing.Point(288, 12);
            this.txtHWSendCnt_P1.MaxLength = 10;
            this.txtHWSendCnt_P1.Name = "txtHWSendCnt_P1";
            this.txtHWSendCnt_P1.Size = new System.Drawing.Size(96, 22);
            this.txtHWSendCnt_P1.TabIndex = 18;
            this.txtHWSendCnt_P1.Text = "1000";
            this.txtHWSendCnt_P1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHWSendCnt_P1.Leave += new System.EventHandler(this.txtHWSendCnt_P1_Leave);
            this.txtHWSendCnt_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHWSendCnt_P1_KeyPress);
            // 
            // chkHWSendCnt_P1
            // 
            this.chkHWSendCnt_P1.AutoSize = true;
            this.chkHWSendCnt_P1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkHWSendCnt_P1.Location = new System.Drawing.Point(190, 14);
            this.chkHWSendCnt_P1.Name = "chkHWSendCnt_P1";
            this.chkHWSendCnt_P1.Size = new System.Drawing.Size(103, 20);
            this.chkHWSendCnt_P1.TabIndex = 17;
            this.chkHWSendCnt_P1.Text = "HWSendCnt:";
            this.chkHWSendCnt_P1.UseVisualStyleBackColor = true;
            // 
            // dgvSendMsg_P1
            // 
            this.dgvSendMsg_P1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dgvSendMsg_P1.AllowUserToAddRows = false;
            this.dgvSendMsg_P1.AllowUserToDeleteRows = false;
            this.dgvSendMsg_P1.AllowUserToResizeColumns = false;
            this.dgvSendMsg_P1.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSendMsg_P1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSendMsg_P1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvSendMsg_P1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSendMsg_P1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvSendMsg_P1.ColumnHeadersHeight = 20;
            this.dgvSendMsg_P1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSendMsg_P1.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvSendMsg_P1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSendMsg_P1.EnableHeadersVisualStyles = false;
            this.dgvSendMsg_P1.Location = new System.Drawing.Point(8, 96);
            this.dgvSendMsg_P1.MultiSelect = false;
            this.dgvSendMsg_P1.Name = "dgvSendMsg_P1";
            this.dgvSendMsg_P1.ReadOnly = true;
            this.dgvSendMsg_P1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSendMsg_P1.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvSendMsg_P1.RowHeadersVisible = false;
            this.dgvSendMsg_P1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSendMsg_P1.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvSendMsg_P1.RowTemplate.Height = 24;
            this.dgvSendMsg_P1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSendMsg_P1.ShowCellErrors = false;
            this.dgvSendMsg_P1.ShowCellToolTips = false;
            this.dgvSendMsg_P1.ShowEditingIcon = false;
            this.dgvSendMsg_P1.ShowRowErrors = false;
            this.dgvSendMsg_P1.Size = new System.Drawing.Size(672, 128);
            this.dgvSendMsg_P1.TabIndex = 16;
            this.dgvSendMsg_P1.TabStop = false;
            this.dgvSendMsg_P1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSendMsg_P1_CellClick);
            // 
            // grpSendMsgConfig_P1
            // 
            this.grpSendMsgConfig_P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grpSendMsgConfig_P1.Controls.Add(this.cboSendMsg_P1_FDF);
            this.grpSendMsgConfig_P1.Controls.Add(this.label6);
            this.grpSendMsgConfig_P1.Controls.Add(this.txtSendMsg_P1_ID);
            this.grpSendMsgConfig_P1.Controls.Add(this.txtSendMsg_P1_Timer);
            this.grpSendMsgConfig_P1.Controls.Add(this.txtSendMsg_P1_Data);
            this.grpSendMsgConfig_P1.Controls.Add(this.cboSendMsg_P1_DLC);
            this.grpSendMsgConfig_P1.Controls.Add(this.cboSendMsg_P1_RTR);
            this.grpSendMsgConfig_P1.Controls.Add(this.cboSendMsg_P1_Mode);
            this.grpSendMsgConfig_P1.Controls.Add(this.label13);
            this.grpSendMsgConfig_P1.Controls.Add(this.label5);
            this.grpSendMsgConfig_P1.Controls.Add(this.label4);
            this.grpSendMsgConfig_P1.Controls.Add(this.label3);
            this.grpSendMsgConfig_P1.Controls.Add(this.label1);
            this.grpSendMsgConfig_P1.Controls.Add(this.label2);
            this.grpSendMsgConfig_P1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpSendMsgConfig_P1.Location = new System.Drawing.Point(8, 34);
            this.grpSendMsgConfig_P1.Name = "grpSendMsgConfig_P1";
            this.grpSendMsgConfig_P1.Size = new System.Drawing.Size(672, 64);
            this.grpSendMsgConfig_P1.TabIndex = 0;
            this.grpSendMsgConfig_P1.TabStop = false;
            this.grpSendMsgConfig_P1.Text = "Send Message Configuration";
            // 
            // cboSendMsg_P1_FDF
            // 
            this.cboSendMsg_P1_FDF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P1_FDF.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P1_FDF.FormattingEnabled = true;
            this.cboSendMsg_P1_FDF.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cboSendMsg_P1_FDF.Location = new System.Drawing.Point(224, 32);
            this.cboSendMsg_P1_FDF.Name = "cboSendMsg_P1_FDF";
            this.cboSendMsg_P1_FDF.Size = new System.Drawing.Size(40, 24);
            this.cboSendMsg_P1_FDF.TabIndex = 27;
            this.cboSendMsg_P1_FDF.SelectedIndexChanged += new System.EventHandler(this.cboSendMsg_P1_FDF_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.Location = new System.Drawing.Point(224, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "FDF";
            // 
            // txtSendMsg_P1_ID
            // 
            this.txtSendMsg_P1_ID.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P1_ID.Location = new System.Drawing.Point(88, 32);
            this.txtSendMsg_P1_ID.MaxLength = 8;
            this.txtSendMsg_P1_ID.Name = "txtSendMsg_P1_ID";
            this.txtSendMsg_P1_ID.Size = new System.Drawing.Size(80, 22);
            this.txtSendMsg_P1_ID.TabIndex = 14;
            this.txtSendMsg_P1_ID.Text = "0";
            this.txtSendMsg_P1_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSendMsg_P1_ID.TextChanged += new System.EventHandler(this.txtSendMsg_P1_ID_TextChanged);
            this.txtSendMsg_P1_ID.Leave += new System.EventHandler(this.txtSendMsg_P1_ID_Leave);
            this.txtSendMsg_P1_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendMsg_P1_ID_KeyPress);
            // 
            // txtSendMsg_P1_Timer
            // 
            this.txtSendMsg_P1_Timer.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P1_Timer.Location = new System.Drawing.Point(576, 32);
            this.txtSendMsg_P1_Timer.MaxLength = 10;
            this.txtSendMsg_P1_Timer.Name = "txtSendMsg_P1_Timer";
            this.txtSendMsg_P1_Timer.Size = new System.Drawing.Size(88, 22);
            this.txtSendMsg_P1_Timer.TabIndex = 25;
            this.txtSendMsg_P1_Timer.Text = "0";
            this.txtSendMsg_P1_Timer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSendMsg_P1_Timer.Leave += new System.EventHandler(this.txtSendMsg_P1_Timer_Leave);
            this.txtSendMsg_P1_Timer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendMsg_P1_Timer_KeyPress);
            // 
            // txtSendMsg_P1_Data
            // 
            this.txtSendMsg_P1_Data.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P1_Data.Location = new System.Drawing.Point(320, 32);
            this.txtSendMsg_P1_Data.MaxLength = 191;
            this.txtSendMsg_P1_Data.Name = "txtSendMsg_P1_Data";
            this.txtSendMsg_P1_Data.Size = new System.Drawing.Size(248, 22);
            this.txtSendMsg_P1_Data.TabIndex = 17;
            this.txtSendMsg_P1_Data.Text = "00-00-00-00-00-00-00-00";
            this.txtSendMsg_P1_Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSendMsg_P1_Data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendMsg_P1_Data_KeyPress);
            // 
            // cboSendMsg_P1_DLC
            // 
            this.cboSendMsg_P1_DLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P1_DLC.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P1_DLC.FormattingEnabled = true;
            this.cboSendMsg_P1_DLC.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "12",
            "16",
            "20",
            "24",
            "32",
            "48",
            "64"});
            this.cboSendMsg_P1_DLC.Location = new System.Drawing.Point(272, 32);
            this.cboSendMsg_P1_DLC.Name = "cboSendMsg_P1_DLC";
            this.cboSendMsg_P1_DLC.Size = new System.Drawing.Size(40, 24);
            this.cboSendMsg_P1_DLC.TabIndex = 16;
            // 
            // cboSendMsg_P1_RTR
            // 
            this.cboSendMsg_P1_RTR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P1_RTR.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P1_RTR.FormattingEnabled = true;
            this.cboSendMsg_P1_RTR.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cboSendMsg_P1_RTR.Location = new System.Drawing.Point(176, 32);
            this.cboSendMsg_P1_RTR.Name = "cboSendMsg_P1_RTR";
            this.cboSendMsg_P1_RTR.Size = new System.Drawing.Size(40, 24);
            this.cboSendMsg_P1_RTR.TabIndex = 15;
            // 
            // cboSendMsg_P1_Mode
            // 
            this.cboSendMsg_P1_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P1_Mode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P1_Mode.FormattingEnabled = true;
            this.cboSendMsg_P1_Mode.Items.AddRange(new object[] {
            "11-bit ID",
            "29-bit ID"});
            this.cboSendMsg_P1_Mode.Location = new System.Drawing.Point(8, 32);
            this.cboSendMsg_P1_Mode.Name = "cboSendMsg_P1_Mode";
            this.cboSendMsg_P1_Mode.Size = new System.Drawing.Size(72, 24);
            this.cboSendMsg_P1_Mode.TabIndex = 13;
            this.cboSendMsg_P1_Mode.SelectedIndexChanged += new System.EventHandler(this.cboSendMsg_P1_Mode_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label13.Location = new System.Drawing.Point(584, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 16);
            this.label13.TabIndex = 12;
            this.label13.Text = "Timer (ms)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.Location = new System.Drawing.Point(424, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Data";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Location = new System.Drawing.Point(280, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "DL";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label3.Location = new System.Drawing.Point(176, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "RTR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.Location = new System.Drawing.Point(22, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mode";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Location = new System.Drawing.Point(99, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "ID (Hex)";
            // 
            // txtSendMsg_P1_SendCnt
            // 
            this.txtSendMsg_P1_SendCnt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P1_SendCnt.Location = new System.Drawing.Point(560, 232);
            this.txtSendMsg_P1_SendCnt.MaxLength = 8;
            this.txtSendMsg_P1_SendCnt.Name = "txtSendMsg_P1_SendCnt";
            this.txtSendMsg_P1_SendCnt.ReadOnly = true;
            this.txtSendMsg_P1_SendCnt.Size = new System.Drawing.Size(120, 22);
            this.txtSendMsg_P1_SendCnt.TabIndex = 15;
            this.txtSendMsg_P1_SendCnt.Text = "0";
            this.txtSendMsg_P1_SendCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSendCnt_P1
            // 
            this.lblSendCnt_P1.AutoSize = true;
            this.lblSendCnt_P1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSendCnt_P1.Location = new System.Drawing.Point(488, 236);
            this.lblSendCnt_P1.Name = "lblSendCnt_P1";
            this.lblSendCnt_P1.Size = new System.Drawing.Size(62, 16);
            this.lblSendCnt_P1.TabIndex = 8;
            this.lblSendCnt_P1.Text = "SendCnt";
            // 
            // btnSendMsg_P1_ClrCnt
            // 
            this.btnSendMsg_P1_ClrCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_ClrCnt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_ClrCnt.Location = new System.Drawing.Point(400, 232);
            this.btnSendMsg_P1_ClrCnt.Name = "btnSendMsg_P1_ClrCnt";
            this.btnSendMsg_P1_ClrCnt.Size = new System.Drawing.Size(72, 26);
            this.btnSendMsg_P1_ClrCnt.TabIndex = 7;
            this.btnSendMsg_P1_ClrCnt.Text = "Clr Cnt";
            this.btnSendMsg_P1_ClrCnt.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_ClrCnt.Click += new System.EventHandler(this.btnSendMsg_P1_ClrCnt_Click);
            // 
            // btnSendMsg_P1_HWSend
            // 
            this.btnSendMsg_P1_HWSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_HWSend.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_HWSend.Location = new System.Drawing.Point(328, 232);
            this.btnSendMsg_P1_HWSend.Name = "btnSendMsg_P1_HWSend";
            this.btnSendMsg_P1_HWSend.Size = new System.Drawing.Size(72, 26);
            this.btnSendMsg_P1_HWSend.TabIndex = 6;
            this.btnSendMsg_P1_HWSend.Text = "HWSend";
            this.btnSendMsg_P1_HWSend.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_HWSend.Click += new System.EventHandler(this.btnSendMsg_P1_HWSend_Click);
            // 
            // btnSendMsg_P1_Send
            // 
            this.btnSendMsg_P1_Send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_Send.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_Send.Location = new System.Drawing.Point(272, 232);
            this.btnSendMsg_P1_Send.Name = "btnSendMsg_P1_Send";
            this.btnSendMsg_P1_Send.Size = new System.Drawing.Size(56, 26);
            this.btnSendMsg_P1_Send.TabIndex = 5;
            this.btnSendMsg_P1_Send.Text = "Send";
            this.btnSendMsg_P1_Send.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_Send.Click += new System.EventHandler(this.btnSendMsg_P1_Send_Click);
            // 
            // btnSendMsg_P1_DelTable
            // 
            this.btnSendMsg_P1_DelTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_DelTable.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_DelTable.Location = new System.Drawing.Point(192, 232);
            this.btnSendMsg_P1_DelTable.Name = "btnSendMsg_P1_DelTable";
            this.btnSendMsg_P1_DelTable.Size = new System.Drawing.Size(80, 26);
            this.btnSendMsg_P1_DelTable.TabIndex = 4;
            this.btnSendMsg_P1_DelTable.Text = "Del Table";
            this.btnSendMsg_P1_DelTable.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_DelTable.Click += new System.EventHandler(this.btnSendMsg_P1_DelTable_Click);
            // 
            // btnSendMsg_P1_Delete
            // 
            this.btnSendMsg_P1_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_Delete.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_Delete.Location = new System.Drawing.Point(128, 232);
            this.btnSendMsg_P1_Delete.Name = "btnSendMsg_P1_Delete";
            this.btnSendMsg_P1_Delete.Size = new System.Drawing.Size(64, 26);
            this.btnSendMsg_P1_Delete.TabIndex = 3;
            this.btnSendMsg_P1_Delete.Text = "Delete";
            this.btnSendMsg_P1_Delete.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_Delete.Click += new System.EventHandler(this.btnSendMsg_P1_Delete_Click);
            // 
            // btnSendMsg_P1_Modify
            // 
            this.btnSendMsg_P1_Modify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_Modify.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_Modify.Location = new System.Drawing.Point(64, 232);
            this.btnSendMsg_P1_Modify.Name = "btnSendMsg_P1_Modify";
            this.btnSendMsg_P1_Modify.Size = new System.Drawing.Size(64, 26);
            this.btnSendMsg_P1_Modify.TabIndex = 2;
            this.btnSendMsg_P1_Modify.Text = "Modify";
            this.btnSendMsg_P1_Modify.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_Modify.Click += new System.EventHandler(this.btnSendMsg_P1_Modify_Click);
            // 
            // btnSendMsg_P1_Add
            // 
            this.btnSendMsg_P1_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P1_Add.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P1_Add.Location = new System.Drawing.Point(0, 232);
            this.btnSendMsg_P1_Add.Name = "btnSendMsg_P1_Add";
            this.btnSendMsg_P1_Add.Size = new System.Drawing.Size(64, 26);
            this.btnSendMsg_P1_Add.TabIndex = 1;
            this.btnSendMsg_P1_Add.Text = "Add";
            this.btnSendMsg_P1_Add.UseVisualStyleBackColor = false;
            this.btnSendMsg_P1_Add.Click += new System.EventHandler(this.btnSendMsg_P1_Add_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.grpRecvMsg_P2);
            this.tabPage2.Controls.Add(this.grpSendMsg_P2);
            this.tabPage2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(701, 574);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "   Port 2   ";
            // 
            // grpRecvMsg_P2
            // 
            this.grpRecvMsg_P2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grpRecvMsg_P2.Controls.Add(this.btnRecordData_P2);
            this.grpRecvMsg_P2.Controls.Add(this.rdoRecvMsg_P2_OverwriteMode);
            this.grpRecvMsg_P2.Controls.Add(this.rdoRecvMsg_P2_ScrollMode);
            this.grpRecvMsg_P2.Controls.Add(this.chkRecvMsg_P2_Scroll);
            this.grpRecvMsg_P2.Controls.Add(this.txtRecvMsg_P2_RecvCnt);
            this.grpRecvMsg_P2.Controls.Add(this.lblRecvCnt_P2);
            this.grpRecvMsg_P2.Controls.Add(this.btnRecvMsg_P2_Clear);
            this.grpRecvMsg_P2.Controls.Add(this.btnRecvMsg_P2_RxPause);
            this.grpRecvMsg_P2.Controls.Add(this.dgvRecvMsg_P2);
            this.grpRecvMsg_P2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.grpRecvMsg_P2.Location = new System.Drawing.Point(8, 280);
            this.grpRecvMsg_P2.Name = "grpRecvMsg_P2";
            this.grpRecvMsg_P2.Size = new System.Drawing.Size(685, 288);
            this.grpRecvMsg_P2.TabIndex = 2;
            this.grpRecvMsg_P2.TabStop = false;
            this.grpRecvMsg_P2.Text = "CAN2 Receive Message";
            this.grpRecvMsg_P2.Visible = false;
            // 
            // btnRecordData_P2
            // 
            this.btnRecordData_P2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnRecordData_P2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnRecordData_P2.Location = new System.Drawing.Point(165, 258);
            this.btnRecordData_P2.Name = "btnRecordData_P2";
            this.btnRecordData_P2.Size = new System.Drawing.Size(108, 26);
            this.btnRecordData_P2.TabIndex = 26;
            this.btnRecordData_P2.Text = "Start Record";
            this.btnRecordData_P2.UseVisualStyleBackColor = false;
            this.btnRecordData_P2.Click += new System.EventHandler(this.btnRecordData_P2_Click);
            // 
            // rdoRecvMsg_P2_OverwriteMode
            // 
            this.rdoRecvMsg_P2_OverwriteMode.AutoSize = true;
            this.rdoRecvMsg_P2_OverwriteMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoRecvMsg_P2_OverwriteMode.Location = new System.Drawing.Point(352, 14);
            this.rdoRecvMsg_P2_OverwriteMode.Name = "rdoRecvMsg_P2_OverwriteMode";
            this.rdoRecvMsg_P2_OverwriteMode.Size = new System.Drawing.Size(129, 20);
            this.rdoRecvMsg_P2_OverwriteMode.TabIndex = 24;
            this.rdoRecvMsg_P2_OverwriteMode.Text = "OverWrite Mode";
            this.rdoRecvMsg_P2_OverwriteMode.UseVisualStyleBackColor = true;
            this.rdoRecvMsg_P2_OverwriteMode.CheckedChanged += new System.EventHandler(this.rdoRecvMsg_P2_OverwriteMode_CheckedChanged);
            // 
            // rdoRecvMsg_P2_ScrollMode
            // 
            this.rdoRecvMsg_P2_ScrollMode.AutoSize = true;
            this.rdoRecvMsg_P2_ScrollMode.Checked = true;
            this.rdoRecvMsg_P2_ScrollMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoRecvMsg_P2_ScrollMode.Location = new System.Drawing.Point(240, 14);
            this.rdoRecvMsg_P2_ScrollMode.Name = "rdoRecvMsg_P2_ScrollMode";
            this.rdoRecvMsg_P2_ScrollMode.Size = new System.Drawing.Size(102, 20);
            this.rdoRecvMsg_P2_ScrollMode.TabIndex = 23;
            this.rdoRecvMsg_P2_ScrollMode.TabStop = true;
            this.rdoRecvMsg_P2_ScrollMode.Text = "Scroll Mode";
            this.rdoRecvMsg_P2_ScrollMode.UseVisualStyleBackColor = true;
            this.rdoRecvMsg_P2_ScrollMode.CheckedChanged += new System.EventHandler(this.rdoRecvMsg_P2_ScrollMode_CheckedChanged);
            // 
            // chkRecvMsg_P2_Scroll
            // 
            this.chkRecvMsg_P2_Scroll.AutoSize = true;
            this.chkRecvMsg_P2_Scroll.Checked = true;
            this.chkRecvMsg_P2_Scroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecvMsg_P2_Scroll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkRecvMsg_P2_Scroll.Location = new System.Drawing.Point(560, 14);
            this.chkRecvMsg_P2_Scroll.Name = "chkRecvMsg_P2_Scroll";
            this.chkRecvMsg_P2_Scroll.Size = new System.Drawing.Size(84, 20);
            this.chkRecvMsg_P2_Scroll.TabIndex = 22;
            this.chkRecvMsg_P2_Scroll.Text = "Scrolling";
            this.chkRecvMsg_P2_Scroll.UseVisualStyleBackColor = true;
            this.chkRecvMsg_P2_Scroll.CheckedChanged += new System.EventHandler(this.chkRecvMsg_P2_Scroll_CheckedChanged);
            // 
            // txtRecvMsg_P2_RecvCnt
            // 
            this.txtRecvMsg_P2_RecvCnt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtRecvMsg_P2_RecvCnt.Location = new System.Drawing.Point(558, 258);
            this.txtRecvMsg_P2_RecvCnt.MaxLength = 8;
            this.txtRecvMsg_P2_RecvCnt.Name = "txtRecvMsg_P2_RecvCnt";
            this.txtRecvMsg_P2_RecvCnt.ReadOnly = true;
            this.txtRecvMsg_P2_RecvCnt.Size = new System.Drawing.Size(120, 22);
            this.txtRecvMsg_P2_RecvCnt.TabIndex = 21;
            this.txtRecvMsg_P2_RecvCnt.Text = "0";
            this.txtRecvMsg_P2_RecvCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRecvCnt_P2
            // 
            this.lblRecvCnt_P2.AutoSize = true;
            this.lblRecvCnt_P2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRecvCnt_P2.Location = new System.Drawing.Point(488, 262);
            this.lblRecvCnt_P2.Name = "lblRecvCnt_P2";
            this.lblRecvCnt_P2.Size = new System.Drawing.Size(60, 16);
            this.lblRecvCnt_P2.TabIndex = 20;
            this.lblRecvCnt_P2.Text = "RecvCnt";
            // 
            // btnRecvMsg_P2_Clear
            // 
            this.btnRecvMsg_P2_Clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRecvMsg_P2_Clear.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnRecvMsg_P2_Clear.Location = new System.Drawing.Point(392, 258);
            this.btnRecvMsg_P2_Clear.Name = "btnRecvMsg_P2_Clear";
            this.btnRecvMsg_P2_Clear.Size = new System.Drawing.Size(72, 26);
            this.btnRecvMsg_P2_Clear.TabIndex = 19;
            this.btnRecvMsg_P2_Clear.Text = "Clear";
            this.btnRecvMsg_P2_Clear.UseVisualStyleBackColor = false;
            this.btnRecvMsg_P2_Clear.Click += new System.EventHandler(this.btnRecvMsg_P2_Clear_Click);
            // 
            // btnRecvMsg_P2_RxPause
            // 
            this.btnRecvMsg_P2_RxPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRecvMsg_P2_RxPause.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnRecvMsg_P2_RxPause.Location = new System.Drawing.Point(312, 258);
            this.btnRecvMsg_P2_RxPause.Name = "btnRecvMsg_P2_RxPause";
            this.btnRecvMsg_P2_RxPause.Size = new System.Drawing.Size(80, 26);
            this.btnRecvMsg_P2_RxPause.TabIndex = 18;
            this.btnRecvMsg_P2_RxPause.Text = "Rx Pause";
            this.btnRecvMsg_P2_RxPause.UseVisualStyleBackColor = false;
            this.btnRecvMsg_P2_RxPause.Click += new System.EventHandler(this.btnRecvMsg_P2_RxPause_Click);
            // 
            // dgvRecvMsg_P2
            // 
            this.dgvRecvMsg_P2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dgvRecvMsg_P2.AllowUserToAddRows = false;
            this.dgvRecvMsg_P2.AllowUserToDeleteRows = false;
            this.dgvRecvMsg_P2.AllowUserToResizeColumns = false;
            this.dgvRecvMsg_P2.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRecvMsg_P2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRecvMsg_P2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvRecvMsg_P2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecvMsg_P2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvRecvMsg_P2.ColumnHeadersHeight = 20;
            this.dgvRecvMsg_P2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRecvMsg_P2.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvRecvMsg_P2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRecvMsg_P2.EnableHeadersVisualStyles = false;
            this.dgvRecvMsg_P2.Location = new System.Drawing.Point(8, 40);
            this.dgvRecvMsg_P2.MultiSelect = false;
            this.dgvRecvMsg_P2.Name = "dgvRecvMsg_P2";
            this.dgvRecvMsg_P2.ReadOnly = true;
            this.dgvRecvMsg_P2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecvMsg_P2.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvRecvMsg_P2.RowHeadersVisible = false;
            this.dgvRecvMsg_P2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRecvMsg_P2.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvRecvMsg_P2.RowTemplate.Height = 24;
            this.dgvRecvMsg_P2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecvMsg_P2.ShowCellErrors = false;
            this.dgvRecvMsg_P2.ShowCellToolTips = false;
            this.dgvRecvMsg_P2.ShowEditingIcon = false;
            this.dgvRecvMsg_P2.ShowRowErrors = false;
            this.dgvRecvMsg_P2.Size = new System.Drawing.Size(671, 216);
            this.dgvRecvMsg_P2.TabIndex = 17;
            this.dgvRecvMsg_P2.TabStop = false;
            // 
            // grpSendMsg_P2
            // 
            this.grpSendMsg_P2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grpSendMsg_P2.Controls.Add(this.txtHWSendCnt_P2);
            this.grpSendMsg_P2.Controls.Add(this.chkHWSendCnt_P2);
            this.grpSendMsg_P2.Controls.Add(this.dgvSendMsg_P2);
            this.grpSendMsg_P2.Controls.Add(this.grpSendMsgConfig_P2);
            this.grpSendMsg_P2.Controls.Add(this.txtSendMsg_P2_SendCnt);
            this.grpSendMsg_P2.Controls.Add(this.lblSendCnt_P2);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_ClrCnt);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_HWSend);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_Send);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_DelTable);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_Delete);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_Modify);
            this.grpSendMsg_P2.Controls.Add(this.btnSendMsg_P2_Add);
            this.grpSendMsg_P2.Location = new System.Drawing.Point(8, 8);
            this.grpSendMsg_P2.Name = "grpSendMsg_P2";
            this.grpSendMsg_P2.Size = new System.Drawing.Size(688, 264);
            this.grpSendMsg_P2.TabIndex = 1;
            this.grpSendMsg_P2.TabStop = false;
            this.grpSendMsg_P2.Text = "CAN2 Send Message";
            this.grpSendMsg_P2.Visible = false;
            // 
            // txtHWSendCnt_P2
            // 
            this.txtHWSendCnt_P2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtHWSendCnt_P2.Location = new System.Drawing.Point(288, 12);
            this.txtHWSendCnt_P2.MaxLength = 10;
            this.txtHWSendCnt_P2.Name = "txtHWSendCnt_P2";
            this.txtHWSendCnt_P2.Size = new System.Drawing.Size(96, 22);
            this.txtHWSendCnt_P2.TabIndex = 20;
            this.txtHWSendCnt_P2.Text = "1000";
            this.txtHWSendCnt_P2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHWSendCnt_P2.Leave += new System.EventHandler(this.txtHWSendCnt_P1_Leave);
            this.txtHWSendCnt_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHWSendCnt_P1_KeyPress);
            // 
            // chkHWSendCnt_P2
            // 
            this.chkHWSendCnt_P2.AutoSize = true;
            this.chkHWSendCnt_P2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkHWSendCnt_P2.Location = new System.Drawing.Point(190, 14);
            this.chkHWSendCnt_P2.Name = "chkHWSendCnt_P2";
            this.chkHWSendCnt_P2.Size = new System.Drawing.Size(103, 20);
            this.chkHWSendCnt_P2.TabIndex = 19;
            this.chkHWSendCnt_P2.Text = "HWSendCnt:";
            this.chkHWSendCnt_P2.UseVisualStyleBackColor = true;
            // 
            // dgvSendMsg_P2
            // 
            this.dgvSendMsg_P2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dgvSendMsg_P2.AllowUserToAddRows = false;
            this.dgvSendMsg_P2.AllowUserToDeleteRows = false;
            this.dgvSendMsg_P2.AllowUserToResizeColumns = false;
            this.dgvSendMsg_P2.AllowUserToResizeRows = false;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSendMsg_P2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvSendMsg_P2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvSendMsg_P2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSendMsg_P2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvSendMsg_P2.ColumnHeadersHeight = 20;
            this.dgvSendMsg_P2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSendMsg_P2.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvSendMsg_P2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSendMsg_P2.EnableHeadersVisualStyles = false;
            this.dgvSendMsg_P2.Location = new System.Drawing.Point(8, 96);
            this.dgvSendMsg_P2.MultiSelect = false;
            this.dgvSendMsg_P2.Name = "dgvSendMsg_P2";
            this.dgvSendMsg_P2.ReadOnly = true;
            this.dgvSendMsg_P2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSendMsg_P2.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvSendMsg_P2.RowHeadersVisible = false;
            this.dgvSendMsg_P2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSendMsg_P2.RowsDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvSendMsg_P2.RowTemplate.Height = 24;
            this.dgvSendMsg_P2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSendMsg_P2.ShowCellErrors = false;
            this.dgvSendMsg_P2.ShowCellToolTips = false;
            this.dgvSendMsg_P2.ShowEditingIcon = false;
            this.dgvSendMsg_P2.ShowRowErrors = false;
            this.dgvSendMsg_P2.Size = new System.Drawing.Size(672, 128);
            this.dgvSendMsg_P2.TabIndex = 16;
            this.dgvSendMsg_P2.TabStop = false;
            this.dgvSendMsg_P2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSendMsg_P2_CellClick);
            // 
            // grpSendMsgConfig_P2
            // 
            this.grpSendMsgConfig_P2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grpSendMsgConfig_P2.Controls.Add(this.cboSendMsg_P2_FDF);
            this.grpSendMsgConfig_P2.Controls.Add(this.label7);
            this.grpSendMsgConfig_P2.Controls.Add(this.txtSendMsg_P2_ID);
            this.grpSendMsgConfig_P2.Controls.Add(this.label16);
            this.grpSendMsgConfig_P2.Controls.Add(this.txtSendMsg_P2_Timer);
            this.grpSendMsgConfig_P2.Controls.Add(this.txtSendMsg_P2_Data);
            this.grpSendMsgConfig_P2.Controls.Add(this.cboSendMsg_P2_DLC);
            this.grpSendMsgConfig_P2.Controls.Add(this.cboSendMsg_P2_RTR);
            this.grpSendMsgConfig_P2.Controls.Add(this.cboSendMsg_P2_Mode);
            this.grpSendMsgConfig_P2.Controls.Add(this.label17);
            this.grpSendMsgConfig_P2.Controls.Add(this.label25);
            this.grpSendMsgConfig_P2.Controls.Add(this.label26);
            this.grpSendMsgConfig_P2.Controls.Add(this.label27);
            this.grpSendMsgConfig_P2.Controls.Add(this.label28);
            this.grpSendMsgConfig_P2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpSendMsgConfig_P2.Location = new System.Drawing.Point(8, 34);
            this.grpSendMsgConfig_P2.Name = "grpSendMsgConfig_P2";
            this.grpSendMsgConfig_P2.Size = new System.Drawing.Size(672, 64);
            this.grpSendMsgConfig_P2.TabIndex = 0;
            this.grpSendMsgConfig_P2.TabStop = false;
            this.grpSendMsgConfig_P2.Text = "Send Message Configuration";
            // 
            // cboSendMsg_P2_FDF
            // 
            this.cboSendMsg_P2_FDF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P2_FDF.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P2_FDF.FormattingEnabled = true;
            this.cboSendMsg_P2_FDF.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cboSendMsg_P2_FDF.Location = new System.Drawing.Point(224, 32);
            this.cboSendMsg_P2_FDF.Name = "cboSendMsg_P2_FDF";
            this.cboSendMsg_P2_FDF.Size = new System.Drawing.Size(40, 24);
            this.cboSendMsg_P2_FDF.TabIndex = 27;
            this.cboSendMsg_P2_FDF.SelectedIndexChanged += new System.EventHandler(this.cboSendMsg_P2_FDF_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label7.Location = new System.Drawing.Point(224, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 16);
            this.label7.TabIndex = 26;
            this.label7.Text = "FDF";
            // 
            // txtSendMsg_P2_ID
            // 
            this.txtSendMsg_P2_ID.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P2_ID.Location = new System.Drawing.Point(88, 32);
            this.txtSendMsg_P2_ID.MaxLength = 8;
            this.txtSendMsg_P2_ID.Name = "txtSendMsg_P2_ID";
            this.txtSendMsg_P2_ID.Size = new System.Drawing.Size(80, 22);
            this.txtSendMsg_P2_ID.TabIndex = 14;
            this.txtSendMsg_P2_ID.Text = "0";
            this.txtSendMsg_P2_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSendMsg_P2_ID.TextChanged += new System.EventHandler(this.txtSendMsg_P2_ID_TextChanged);
            this.txtSendMsg_P2_ID.Leave += new System.EventHandler(this.txtSendMsg_P2_ID_Leave);
            this.txtSendMsg_P2_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendMsg_P1_ID_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label16.Location = new System.Drawing.Point(99, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 16);
            this.label16.TabIndex = 1;
            this.label16.Text = "ID (Hex)";
            // 
            // txtSendMsg_P2_Timer
            // 
            this.txtSendMsg_P2_Timer.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P2_Timer.Location = new System.Drawing.Point(576, 32);
            this.txtSendMsg_P2_Timer.MaxLength = 10;
            this.txtSendMsg_P2_Timer.Name = "txtSendMsg_P2_Timer";
            this.txtSendMsg_P2_Timer.Size = new System.Drawing.Size(88, 22);
            this.txtSendMsg_P2_Timer.TabIndex = 25;
            this.txtSendMsg_P2_Timer.Text = "0";
            this.txtSendMsg_P2_Timer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSendMsg_P2_Timer.Leave += new System.EventHandler(this.txtSendMsg_P1_Timer_Leave);
            this.txtSendMsg_P2_Timer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendMsg_P1_Timer_KeyPress);
            // 
            // txtSendMsg_P2_Data
            // 
            this.txtSendMsg_P2_Data.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P2_Data.Location = new System.Drawing.Point(320, 32);
            this.txtSendMsg_P2_Data.MaxLength = 191;
            this.txtSendMsg_P2_Data.Name = "txtSendMsg_P2_Data";
            this.txtSendMsg_P2_Data.Size = new System.Drawing.Size(248, 22);
            this.txtSendMsg_P2_Data.TabIndex = 17;
            this.txtSendMsg_P2_Data.Text = "00-00-00-00-00-00-00-00";
            this.txtSendMsg_P2_Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSendMsg_P2_Data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendMsg_P1_Data_KeyPress);
            // 
            // cboSendMsg_P2_DLC
            // 
            this.cboSendMsg_P2_DLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P2_DLC.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P2_DLC.FormattingEnabled = true;
            this.cboSendMsg_P2_DLC.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "12",
            "16",
            "20",
            "24",
            "32",
            "48",
            "64"});
            this.cboSendMsg_P2_DLC.Location = new System.Drawing.Point(272, 32);
            this.cboSendMsg_P2_DLC.Name = "cboSendMsg_P2_DLC";
            this.cboSendMsg_P2_DLC.Size = new System.Drawing.Size(40, 24);
            this.cboSendMsg_P2_DLC.TabIndex = 16;
            // 
            // cboSendMsg_P2_RTR
            // 
            this.cboSendMsg_P2_RTR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P2_RTR.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P2_RTR.FormattingEnabled = true;
            this.cboSendMsg_P2_RTR.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cboSendMsg_P2_RTR.Location = new System.Drawing.Point(176, 32);
            this.cboSendMsg_P2_RTR.Name = "cboSendMsg_P2_RTR";
            this.cboSendMsg_P2_RTR.Size = new System.Drawing.Size(40, 24);
            this.cboSendMsg_P2_RTR.TabIndex = 15;
            // 
            // cboSendMsg_P2_Mode
            // 
            this.cboSendMsg_P2_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSendMsg_P2_Mode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSendMsg_P2_Mode.FormattingEnabled = true;
            this.cboSendMsg_P2_Mode.Items.AddRange(new object[] {
            "11-bit ID",
            "29-bit ID"});
            this.cboSendMsg_P2_Mode.Location = new System.Drawing.Point(8, 32);
            this.cboSendMsg_P2_Mode.Name = "cboSendMsg_P2_Mode";
            this.cboSendMsg_P2_Mode.Size = new System.Drawing.Size(72, 24);
            this.cboSendMsg_P2_Mode.TabIndex = 13;
            this.cboSendMsg_P2_Mode.SelectedIndexChanged += new System.EventHandler(this.cboSendMsg_P2_Mode_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label17.Location = new System.Drawing.Point(584, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 16);
            this.label17.TabIndex = 12;
            this.label17.Text = "Timer (ms)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label25.Location = new System.Drawing.Point(424, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 16);
            this.label25.TabIndex = 4;
            this.label25.Text = "Data";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label26.Location = new System.Drawing.Point(280, 16);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 16);
            this.label26.TabIndex = 3;
            this.label26.Text = "DL";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label27.Location = new System.Drawing.Point(176, 16);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(33, 16);
            this.label27.TabIndex = 2;
            this.label27.Text = "RTR";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label28.Location = new System.Drawing.Point(22, 16);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 16);
            this.label28.TabIndex = 0;
            this.label28.Text = "Mode";
            // 
            // txtSendMsg_P2_SendCnt
            // 
            this.txtSendMsg_P2_SendCnt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtSendMsg_P2_SendCnt.Location = new System.Drawing.Point(560, 232);
            this.txtSendMsg_P2_SendCnt.MaxLength = 8;
            this.txtSendMsg_P2_SendCnt.Name = "txtSendMsg_P2_SendCnt";
            this.txtSendMsg_P2_SendCnt.ReadOnly = true;
            this.txtSendMsg_P2_SendCnt.Size = new System.Drawing.Size(120, 22);
            this.txtSendMsg_P2_SendCnt.TabIndex = 15;
            this.txtSendMsg_P2_SendCnt.Text = "0";
            this.txtSendMsg_P2_SendCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSendCnt_P2
            // 
            this.lblSendCnt_P2.AutoSize = true;
            this.lblSendCnt_P2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSendCnt_P2.Location = new System.Drawing.Point(488, 236);
            this.lblSendCnt_P2.Name = "lblSendCnt_P2";
            this.lblSendCnt_P2.Size = new System.Drawing.Size(62, 16);
            this.lblSendCnt_P2.TabIndex = 8;
            this.lblSendCnt_P2.Text = "SendCnt";
            // 
            // btnSendMsg_P2_ClrCnt
            // 
            this.btnSendMsg_P2_ClrCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_ClrCnt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_ClrCnt.Location = new System.Drawing.Point(400, 232);
            this.btnSendMsg_P2_ClrCnt.Name = "btnSendMsg_P2_ClrCnt";
            this.btnSendMsg_P2_ClrCnt.Size = new System.Drawing.Size(72, 26);
            this.btnSendMsg_P2_ClrCnt.TabIndex = 7;
            this.btnSendMsg_P2_ClrCnt.Text = "Clr Cnt";
            this.btnSendMsg_P2_ClrCnt.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_ClrCnt.Click += new System.EventHandler(this.btnSendMsg_P2_ClrCnt_Click);
            // 
            // btnSendMsg_P2_HWSend
            // 
            this.btnSendMsg_P2_HWSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_HWSend.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_HWSend.Location = new System.Drawing.Point(328, 232);
            this.btnSendMsg_P2_HWSend.Name = "btnSendMsg_P2_HWSend";
            this.btnSendMsg_P2_HWSend.Size = new System.Drawing.Size(72, 26);
            this.btnSendMsg_P2_HWSend.TabIndex = 6;
            this.btnSendMsg_P2_HWSend.Text = "HWSend";
            this.btnSendMsg_P2_HWSend.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_HWSend.Click += new System.EventHandler(this.btnSendMsg_P2_HWSend_Click);
            // 
            // btnSendMsg_P2_Send
            // 
            this.btnSendMsg_P2_Send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_Send.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_Send.Location = new System.Drawing.Point(272, 232);
            this.btnSendMsg_P2_Send.Name = "btnSendMsg_P2_Send";
            this.btnSendMsg_P2_Send.Size = new System.Drawing.Size(56, 26);
            this.btnSendMsg_P2_Send.TabIndex = 5;
            this.btnSendMsg_P2_Send.Text = "Send";
            this.btnSendMsg_P2_Send.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_Send.Click += new System.EventHandler(this.btnSendMsg_P2_Send_Click);
            // 
            // btnSendMsg_P2_DelTable
            // 
            this.btnSendMsg_P2_DelTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_DelTable.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_DelTable.Location = new System.Drawing.Point(192, 232);
            this.btnSendMsg_P2_DelTable.Name = "btnSendMsg_P2_DelTable";
            this.btnSendMsg_P2_DelTable.Size = new System.Drawing.Size(80, 26);
            this.btnSendMsg_P2_DelTable.TabIndex = 4;
            this.btnSendMsg_P2_DelTable.Text = "Del Table";
            this.btnSendMsg_P2_DelTable.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_DelTable.Click += new System.EventHandler(this.btnSendMsg_P2_DelTable_Click);
            // 
            // btnSendMsg_P2_Delete
            // 
            this.btnSendMsg_P2_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_Delete.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_Delete.Location = new System.Drawing.Point(128, 232);
            this.btnSendMsg_P2_Delete.Name = "btnSendMsg_P2_Delete";
            this.btnSendMsg_P2_Delete.Size = new System.Drawing.Size(64, 26);
            this.btnSendMsg_P2_Delete.TabIndex = 3;
            this.btnSendMsg_P2_Delete.Text = "Delete";
            this.btnSendMsg_P2_Delete.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_Delete.Click += new System.EventHandler(this.btnSendMsg_P2_Delete_Click);
            // 
            // btnSendMsg_P2_Modify
            // 
            this.btnSendMsg_P2_Modify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_Modify.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_Modify.Location = new System.Drawing.Point(64, 232);
            this.btnSendMsg_P2_Modify.Name = "btnSendMsg_P2_Modify";
            this.btnSendMsg_P2_Modify.Size = new System.Drawing.Size(64, 26);
            this.btnSendMsg_P2_Modify.TabIndex = 2;
            this.btnSendMsg_P2_Modify.Text = "Modify";
            this.btnSendMsg_P2_Modify.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_Modify.Click += new System.EventHandler(this.btnSendMsg_P2_Modify_Click);
            // 
            // btnSendMsg_P2_Add
            // 
            this.btnSendMsg_P2_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSendMsg_P2_Add.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSendMsg_P2_Add.Location = new System.Drawing.Point(0, 232);
            this.btnSendMsg_P2_Add.Name = "btnSendMsg_P2_Add";
            this.btnSendMsg_P2_Add.Size = new System.Drawing.Size(64, 26);
            this.btnSendMsg_P2_Add.TabIndex = 1;
            this.btnSendMsg_P2_Add.Text = "Add";
            this.btnSendMsg_P2_Add.UseVisualStyleBackColor = false;
            this.btnSendMsg_P2_Add.Click += new System.EventHandler(this.btnSendMsg_P2_Add_Click);
            // 
            // tmrModuleAlive
            // 
            this.tmrModuleAlive.Interval = 1000;
            this.tmrModuleAlive.Tick += new System.EventHandler(this.tmrModuleAlive_Tick);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(724, 663);
            this.Controls.Add(this.tabCtl_CANPort);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I-7565-FD Utility";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabCtl_CANPort.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpRecvMsg_P1.ResumeLayout(false);
            this.grpRecvMsg_P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecvMsg_P1)).EndInit();
            this.grpSendMsg_P1.ResumeLayout(false);
            this.grpSendMsg_P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendMsg_P1)).EndInit();
            this.grpSendMsgConfig_P1.ResumeLayout(false);
            this.grpSendMsgConfig_P1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grpRecvMsg_P2.ResumeLayout(false);
            this.grpRecvMsg_P2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecvMsg_P2)).EndInit();
            this.grpSendMsg_P2.ResumeLayout(false);
            this.grpSendMsg_P2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendMsg_P2)).EndInit();
            this.grpSendMsgConfig_P2.ResumeLayout(false);
            this.grpSendMsgConfig_P2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
