using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Media;

namespace I_7565_FD_Utility
{
    public partial class frmModuleConfig : Form
    {
        /// <summary>
        /// Row limit for each port's standard-ID grid. The extended-ID grid below allows half as
        /// many, 64 against 128.
        /// </summary>
        public const UInt16 DGVListSTDSuppMaxRowCount = 128;
        public const UInt16 DGVListEXTSuppMaxRowCount = 64;

        #region [frmModuleConfigure]
        #region [Variable Declarartion]

        /// <summary>
        /// Holds designer-created components that are not controls. Controls are disposed through
        /// the form's Controls collection by the base class, so this container is the only thing
        /// Dispose must release by hand.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabCtl_CANPortFilter;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grpFilterSetting_P1;
        private System.Windows.Forms.Button btnLoadFile_P1;
        private System.Windows.Forms.Button btnSaveFile_P1;
        private System.Windows.Forms.Button btnClearTable_P1;
        private System.Windows.Forms.Button btnDelRow_P1;
        private System.Windows.Forms.Button btnSetlistID_P1;
        private System.Windows.Forms.Button btnGetlistID_P1;
        private System.Windows.Forms.TabControl tabctlCANIDlist_P1;
        private System.Windows.Forms.TabPage tabPageSTD_P1;
        private System.Windows.Forms.DataGridView dgvSTDCANID_P1;
        private System.Windows.Forms.TabPage tabPageEXT_P1;
        private System.Windows.Forms.DataGridView dgvEXTCANID_P1;
        private System.Windows.Forms.GroupBox grpRejRF_P1;
        private System.Windows.Forms.Button btnSetRejectRTR_P1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grpFilterSetting_P2;
        private System.Windows.Forms.Button btnLoadFile_P2;
        private System.Windows.Forms.Button btnSaveFile_P2;
        private System.Windows.Forms.Button btnSetlistID_P2;
        private System.Windows.Forms.Button btnGetlistID_P2;
        private System.Windows.Forms.Button btnClearTable_P2;
        private System.Windows.Forms.Button btnDelRow_P2;
        private System.Windows.Forms.GroupBox grpAccStdCANID_P1;
        private System.Windows.Forms.TextBox txtEndSTDID_P1;
        private System.Windows.Forms.Label lblStdIDTo_P1;
        private System.Windows.Forms.TextBox txtStartSTDID_P1;
        private System.Windows.Forms.Label lblStdIDFrom_P1;
        private System.Windows.Forms.CheckBox chkRejectEXT_P1;
        private System.Windows.Forms.CheckBox chkRejectSTD_P1;
        private System.Windows.Forms.GroupBox grpAccExtCANID_P1;
        private System.Windows.Forms.TextBox txtEndEXTID_P1;
        private System.Windows.Forms.Label lblExtIDTo_P1;
        private System.Windows.Forms.TextBox txtStartEXTID_P1;
        private System.Windows.Forms.Label lblExtIDFrom_P1;
        private System.Windows.Forms.Button btnAddSTDID_P1;
        private System.Windows.Forms.Button btnAddEXTID_P1;
        private System.Windows.Forms.GroupBox grpRejRF_P2;
        private System.Windows.Forms.CheckBox chkRejectEXT_P2;
        private System.Windows.Forms.CheckBox chkRejectSTD_P2;
        private System.Windows.Forms.Button btnSetRejectRTR_P2;
        private System.Windows.Forms.TabControl tabctlCANIDlist_P2;
        private System.Windows.Forms.TabPage tabPageSTD_P2;
        private System.Windows.Forms.GroupBox grpAccStdCANID_P2;
        private System.Windows.Forms.Button btnAddSTDID_P2;
        private System.Windows.Forms.TextBox txtEndSTDID_P2;
        private System.Windows.Forms.Label lblStdIDTo_P2;
        private System.Windows.Forms.TextBox txtStartSTDID_P2;
        private System.Windows.Forms.Label lblStdIDFrom_P2;
        private System.Windows.Forms.DataGridView dgvSTDCANID_P2;
        private System.Windows.Forms.TabPage tabPageEXT_P2;
        private System.Windows.Forms.GroupBox grpAccExtCANID_P2;
        private System.Windows.Forms.Button btnAddEXTID_P2;
        private System.Windows.Forms.TextBox txtEndEXTID_P2;
        private System.Windows.Forms.Label lblExtIDTo_P2;
        private System.Windows.Forms.TextBox txtStartEXTID_P2;
        private System.Windows.Forms.Label lblExtIDFrom_P2;
        private System.Windows.Forms.DataGridView dgvEXTCANID_P2;
        private System.Windows.Forms.GroupBox grpConfOption;
        private System.Windows.Forms.ListBox lstResponse;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.ComboBox cboConfigOption;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnReInitCAN_P1;
        private System.Windows.Forms.Button btnReInitCAN_P2;

        private UInt16 CANFD_DEVID;      // CAN device handle
        
        // CAN1 Row Count
        public UInt32 CAN1STDDGV_RowNo; // For CAN1 SID DataGridView
        public UInt32 CAN2STDDGV_RowNo; // For CAN2 SID DataGridView

        public UInt32 CAN1EXTDGV_RowNo; // For CAN1 EID DataGridView
        public UInt32 CAN2EXTDGV_RowNo; // For CAN2 EID DataGridView

        private System.Data.DataTable DataTable_CAN1STDDGV; // Data table for CAN1 SID DataGridView
        private System.Data.DataTable DataTable_CAN2STDDGV; // Data table for CAN2 SID DataGridView
        private System.Data.DataTable DataTable_CAN1EXTDGV; // Data table for CAN1 EID DataGridView
        private System.Data.DataTable DataTable_CAN2EXTDGV; // Data table for CAN2 EID DataGridView

        public Byte CAN1RejectRFS; // is used for CAN Port1 remote frame of standard part
        public Byte CAN2RejectRFS; // is used for CAN Port2 remote frame of standard part
        public Byte CAN1RejectRFE; // is used for CAN Port1 remote frame of extended part
        public Byte CAN2RejectRFE; // is used for CAN Port2 remote frame of extended part

        public UInt16 CAN1STDFIDListSize;   // CAN1 standard part first listsize
        public UInt16 CAN2STDFIDListSize;   // CAN2 standard part first listsize
        public UInt16 CAN1EXTFIDListSize;   // CAN1 extended part first listsize
        public UInt16 CAN2EXTFIDListSize;   // CAN2 extended part first listsize

        #endregion
        #region [Windows Forms Designer Generated Code]
        protected override void Dispose(bool disposing)
        {
            // Dispose the component container only on an explicit Dispose call. When called from
            // the finalizer, disposing is false and those managed objects may already be
            // finalized. The null check covers a form whose designer added no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes last, so the form's window handle and child controls are
            // released after the components it owns.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtl_CANPortFilter = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpFilterSetting_P1 = new System.Windows.Forms.GroupBox();
            this.tabctlCANIDlist_P1 = new System.Windows.Forms.TabControl();
            this.tabPageSTD_P1 = new System.Windows.Forms.TabPage();
            this.grpAccStdCANID_P1 = new System.Windows.Forms.GroupBox();
            this.lblStdIDFrom_P1 = new System.Windows.Forms.Label();
            this.txtStartSTDID_P1 = new System.Windows.Forms.TextBox();
            this.lblStdIDTo_P1 = new System.Windows.Forms.Label();
            this.txtEndSTDID_P1 = new System.Windows.Forms.TextBox();
            this.btnAddSTDID_P1 = new System.Windows.Forms.Button();
            this.dgvSTDCANID_P1 = new System.Windows.Forms.DataGridView();
            this.tabPageEXT_P1 = new System.Windows.Forms.TabPage();
            this.grpAccExtCANID_P1 = new System.Windows.Forms.GroupBox();
            this.lblExtIDFrom_P1 = new System.Windows.Forms.Label();
            this.txtStartEXTID_P1 = new System.Windows.Forms.TextBox();
            this.lblExtIDTo_P1 = new System.Windows.Forms.Label();
            this.txtEndEXTID_P1 = new System.Windows.Forms.TextBox();
            this.btnAddEXTID_P1 = new System.Windows.Forms.Button();
            this.dgvEXTCANID_P1 = new System.Windows.Forms.DataGridView();
            this.btnLoadFile_P1 = new System.Windows.Forms.Button();
            this.btnSaveFile_P1 = new System.Windows.Forms.Button();
            this.btnClearTable_P1 = new System.Windows.Forms.Button();
            this.btnDelRow_P1 = new System.Windows.Forms.Button();
            this.btnSetlistID_P1 = new System.Windows.Forms.Button();
            this.btnGetlistID_P1 = new System.Windows.Forms.Button();
            this.grpRejRF_P1 = new System.Windows.Forms.GroupBox();
            this.chkRejectSTD_P1 = new System.Windows.Forms.CheckBox();
            this.chkRejectEXT_P1 = new System.Windows.Forms.CheckBox();
            this.btnSetRejectRTR_P1 = new System.Windows.Forms.Button();
            this.btnReInitCAN_P1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpFilterSetting_P2 = new System.Windows.Forms.GroupBox();
            this.tabctlCANIDlist_P2 = new System.Windows.Forms.TabControl();
            this.tabPageSTD_P2 = new System.Windows.Forms.TabPage();
            this.grpAccStdCANID_P2 = new System.Windows.Forms.GroupBox();
            this.lblStdIDFrom_P2 = new System.Windows.Forms.Label();
            this.txtStartSTDID_P2 = new System.Windows.Forms.TextBox();
            this.lblStdIDTo_P2 = new System.Windows.Forms.Label();
            this.txtEndSTDID_P2 = new System.Windows.Forms.TextBox();
            this.btnAddSTDID_P2 = new System.Windows.Forms.Button();
            this.dgvSTDCANID_P2 = new System.Windows.Forms.DataGridView();
            this.tabPageEXT_P2 = new System.Windows.Forms.TabPage();
            this.grpAccExtCANID_P2 = new System.Windows.Forms.GroupBox();
            this.lblExtIDFrom_P2 = new System.Windows.Forms.Label();
            this.txtStartEXTID_P2 = new System.Windows.Forms.TextBox();
            this.lblExtIDTo_P2 = new System.Windows.Forms.Label();
            this.txtEndEXTID_P2 = new System.Windows.Forms.TextBox();
            this.btnAddEXTID_P2 = new System.Windows.Forms.Button();
            this.dgvEXTCANID_P2 = new System.Windows.Forms.DataGridView();
            this.btnLoadFile_P2 = new System.Windows.Forms.Button();
            this.btnSaveFile_P2 = new System.Windows.Forms.Button();
            this.btnClearTable_P2 = new System.Windows.Forms.Button();
            this.btnDelRow_P2 = new System.Windows.Forms.Button();
            this.btnSetlistID_P2 = new System.Windows.Forms.Button();
            this.btnGetlistID_P2 = new System.Windows.Forms.Button();
            this.grpRejRF_P2 = new System.Windows.Forms.GroupBox();
            this.chkRejectSTD_P2 = new System.Windows.Forms.CheckBox();
            this.chkRejectEXT_P2 = new System.Windows.Forms.CheckBox();
            this.btnSetRejectRTR_P2 = new System.Windows.Forms.Button();
            this.btnReInitCAN_P2 = new System.Windows.Forms.Button();
            this.grpConfOption = new System.Windows.Forms.GroupBox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.cboConfigOption = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblResponse = new System.Windows.Forms.Label();
            this.lstResponse = new System.Windows.Forms.ListBox();
            this.tabCtl_CANPortFilter.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpFilterSetting_P1.SuspendLayout();
            this.tabctlCANIDlist_P1.SuspendLayout();
            this.tabPageSTD_P1.SuspendLayout();
            this.grpAccStdCANID_P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTDCANID_P1)).BeginInit();
            this.tabPageEXT_P1.SuspendLayout();
            this.grpAccExtCANID_P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXTCANID_P1)).BeginInit();
            this.grpRejRF_P1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpFilterSetting_P2.SuspendLayout();
            this.tabctlCANIDlist_P2.SuspendLayout();
            this.tabPageSTD_P2.SuspendLayout();
            this.grpAccStdCANID_P2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTDCANID_P2)).BeginInit();
            this.tabPageEXT_P2.SuspendLayout();
            this.grpAccExtCANID_P2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXTCANID_P2)).BeginInit();
            this.grpRejRF_P2.SuspendLayout();
            this.grpConfOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtl_CANPortFilter
            // 
            this.tabCtl_CANPortFilter.Controls.Add(this.tabPage1);
            this.tabCtl_CANPortFilter.Controls.Add(this.tabPage2);
            this.tabCtl_CANPortFilter.Location = new System.Drawing.Point(8, 8);
            this.tabCtl_CANPortFilter.Name = "tabCtl_CANPortFilter";
            this.tabCtl_CANPortFilter.SelectedIndex = 0;
            this.tabCtl_CANPortFilter.Size = new System.Drawing.Size(608, 448);
            this.tabCtl_CANPortFilter.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnReInitCAN_P1);
            this.tabPage1.Controls.Add(this.grpRejRF_P1);
            this.tabPage1.Controls.Add(this.grpFilterSetting_P1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(600, 422);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Port 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpFilterSetting_P1
            // 
            this.grpFilterSetting_P1.Controls.Add(this.tabctlCANIDlist_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnLoadFile_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnSaveFile_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnClearTable_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnDelRow_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnSetlistID_P1);
            this.grpFilterSetting_P1.Controls.Add(this.btnGetlistID_P1);
            this.grpFilterSetting_P1.Location = new System.Drawing.Point(6, 6);
            this.grpFilterSetting_P1.Name = "grpFilterSetting_P1";
            this.grpFilterSetting_P1.Size = new System.Drawing.Size(588, 340);
            this.grpFilterSetting_P1.TabIndex = 0;
            this.grpFilterSetting_P1.TabStop = false;
            this.grpFilterSetting_P1.Text = "CAN ID Filter Setting";
            // 
            // tabctlCANIDlist_P1
            // 
            this.tabctlCANIDlist_P1.Controls.Add(this.tabPageSTD_P1);
            this.tabctlCANIDlist_P1.Controls.Add(this.tabPageEXT_P1);
            this.tabctlCANIDlist_P1.Location = new System.Drawing.Point(10, 20);
            this.tabctlCANIDlist_P1.Name = "tabctlCANIDlist_P1";
            this.tabctlCANIDlist_P1.SelectedIndex = 0;
            this.tabctlCANIDlist_P1.Size = new System.Drawing.Size(420, 312);
            this.tabctlCANIDlist_P1.TabIndex = 0;
            this.tabctlCANIDlist_P1.SelectedIndexChanged += new System.EventHandler(this.tabctlCANIDlist_P1_SelectedIndexChanged);
            // 
            // tabPageSTD_P1
            // 
            this.tabPageSTD_P1.Controls.Add(this.dgvSTDCANID_P1);
            this.tabPageSTD_P1.Controls.Add(this.grpAccStdCANID_P1);
            this.tabPageSTD_P1.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTD_P1.Name = "tabPageSTD_P1";
            this.tabPageSTD_P1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTD_P1.Size = new System.Drawing.Size(412, 286);
            this.tabPageSTD_P1.TabIndex = 0;
            this.tabPageSTD_P1.Text = "Standard ID";
            this.tabPageSTD_P1.UseVisualStyleBackColor = true;
            // 
            // grpAccStdCANID_P1
            // 
            this.grpAccStdCANID_P1.Controls.Add(this.btnAddSTDID_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.txtEndSTDID_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.lblStdIDTo_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.txtStartSTDID_P1);
            this.grpAccStdCANID_P1.Controls.Add(this.lblStdIDFrom_P1);
            this.grpAccStdCANID_P1.Location = new System.Drawing.Point(6, 6);
            this.grpAccStdCANID_P1.Name = "grpAccStdCANID_P1";
            this.grpAccStdCANID_P1.Size = new System.Drawing.Size(400, 56);
            this.grpAccStdCANID_P1.TabIndex = 0;
            this.grpAccStdCANID_P1.TabStop = false;
            this.grpAccStdCANID_P1.Text = "Acceptance Standard ID Range (hex)";
            // 
            // lblStdIDFrom_P1
            // 
            this.lblStdIDFrom_P1.AutoSize = true;
            this.lblStdIDFrom_P1.Location = new System.Drawing.Point(12, 26);
            this.lblStdIDFrom_P1.Name = "lblStdIDFrom_P1";
            this.lblStdIDFrom_P1.Size = new System.Drawing.Size(25, 12);
            this.lblStdIDFrom_P1.TabIndex = 0;
            this.lblStdIDFrom_P1.Text = "From";
            // 
            // txtStartSTDID_P1
            // 
            this.txtStartSTDID_P1.Location = new System.Drawing.Point(52, 22);
            this.txtStartSTDID_P1.MaxLength = 3;
            this.txtStartSTDID_P1.Name = "txtStartSTDID_P1";
            this.txtStartSTDID_P1.Size = new System.Drawing.Size(60, 22);
            this.txtStartSTDID_P1.TabIndex = 1;
            this.txtStartSTDID_P1.Text = "000";
            this.txtStartSTDID_P1.TextChanged += new System.EventHandler(this.txtStartSTDID_P1_TextChanged);
            this.txtStartSTDID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtStartSTDID_P1.Leave += new System.EventHandler(this.txtStartSTDID_P1_Leave);
            // 
            // lblStdIDTo_P1
            // 
            this.lblStdIDTo_P1.AutoSize = true;
            this.lblStdIDTo_P1.Location = new System.Drawing.Point(132, 26);
            this.lblStdIDTo_P1.Name = "lblStdIDTo_P1";
            this.lblStdIDTo_P1.Size = new System.Drawing.Size(13, 12);
            this.lblStdIDTo_P1.TabIndex = 2;
            this.lblStdIDTo_P1.Text = "To";
            // 
            // txtEndSTDID_P1
            // 
            this.txtEndSTDID_P1.Location = new System.Drawing.Point(160, 22);
            this.txtEndSTDID_P1.MaxLength = 3;
            this.txtEndSTDID_P1.Name = "txtEndSTDID_P1";
            this.txtEndSTDID_P1.Size = new System.Drawing.Size(60, 22);
            this.txtEndSTDID_P1.TabIndex = 3;
            this.txtEndSTDID_P1.Text = "7FF";
            this.txtEndSTDID_P1.TextChanged += new System.EventHandler(this.txtEndSTDID_P1_TextChanged);
            this.txtEndSTDID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtEndSTDID_P1.Leave += new System.EventHandler(this.txtEndSTDID_P1_Leave);
            // 
            // btnAddSTDID_P1
            // 
            this.btnAddSTDID_P1.Location = new System.Drawing.Point(308, 20);
            this.btnAddSTDID_P1.Name = "btnAddSTDID_P1";
            this.btnAddSTDID_P1.Size = new System.Drawing.Size(80, 26);
            this.btnAddSTDID_P1.TabIndex = 4;
            this.btnAddSTDID_P1.Text = "Add";
            this.btnAddSTDID_P1.UseVisualStyleBackColor = true;
            this.btnAddSTDID_P1.Click += new System.EventHandler(this.btnAddSTDID_P1_Click);
            // 
            // dgvSTDCANID_P1
            // 
            this.dgvSTDCANID_P1.AllowUserToAddRows = false;
            this.dgvSTDCANID_P1.AllowUserToDeleteRows = false;
            this.dgvSTDCANID_P1.AllowUserToResizeRows = false;
            this.dgvSTDCANID_P1.Location = new System.Drawing.Point(6, 68);
            this.dgvSTDCANID_P1.MultiSelect = false;
            this.dgvSTDCANID_P1.Name = "dgvSTDCANID_P1";
            this.dgvSTDCANID_P1.ReadOnly = true;
            this.dgvSTDCANID_P1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSTDCANID_P1.Size = new System.Drawing.Size(400, 212);
            this.dgvSTDCANID_P1.TabIndex = 1;
            this.dgvSTDCANID_P1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSTDCANID_P1_CellClick);
            // 
            // tabPageEXT_P1
            // 
            this.tabPageEXT_P1.Controls.Add(this.dgvEXTCANID_P1);
            this.tabPageEXT_P1.Controls.Add(this.grpAccExtCANID_P1);
            this.tabPageEXT_P1.Location = new System.Drawing.Point(4, 22);
            this.tabPageEXT_P1.Name = "tabPageEXT_P1";
            this.tabPageEXT_P1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEXT_P1.Size = new System.Drawing.Size(412, 286);
            this.tabPageEXT_P1.TabIndex = 1;
            this.tabPageEXT_P1.Text = "Extended ID";
            this.tabPageEXT_P1.UseVisualStyleBackColor = true;
            // 
            // grpAccExtCANID_P1
            // 
            this.grpAccExtCANID_P1.Controls.Add(this.btnAddEXTID_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.txtEndEXTID_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.lblExtIDTo_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.txtStartEXTID_P1);
            this.grpAccExtCANID_P1.Controls.Add(this.lblExtIDFrom_P1);
            this.grpAccExtCANID_P1.Location = new System.Drawing.Point(6, 6);
            this.grpAccExtCANID_P1.Name = "grpAccExtCANID_P1";
            this.grpAccExtCANID_P1.Size = new System.Drawing.Size(400, 56);
            this.grpAccExtCANID_P1.TabIndex = 0;
            this.grpAccExtCANID_P1.TabStop = false;
            this.grpAccExtCANID_P1.Text = "Acceptance Extended ID Range (hex)";
            // 
            // lblExtIDFrom_P1
            // 
            this.lblExtIDFrom_P1.AutoSize = true;
            this.lblExtIDFrom_P1.Location = new System.Drawing.Point(12, 26);
            this.lblExtIDFrom_P1.Name = "lblExtIDFrom_P1";
            this.lblExtIDFrom_P1.Size = new System.Drawing.Size(25, 12);
            this.lblExtIDFrom_P1.TabIndex = 0;
            this.lblExtIDFrom_P1.Text = "From";
            // 
            // txtStartEXTID_P1
            // 
            this.txtStartEXTID_P1.Location = new System.Drawing.Point(52, 22);
            this.txtStartEXTID_P1.MaxLength = 8;
            this.txtStartEXTID_P1.Name = "txtStartEXTID_P1";
            this.txtStartEXTID_P1.Size = new System.Drawing.Size(90, 22);
            this.txtStartEXTID_P1.TabIndex = 1;
            this.txtStartEXTID_P1.Text = "00000000";
            this.txtStartEXTID_P1.TextChanged += new System.EventHandler(this.txtStartEXTID_P1_TextChanged);
            this.txtStartEXTID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtStartEXTID_P1.Leave += new System.EventHandler(this.txtStartEXTID_P1_Leave);
            // 
            // lblExtIDTo_P1
            // 
            this.lblExtIDTo_P1.AutoSize = true;
            this.lblExtIDTo_P1.Location = new System.Drawing.Point(162, 26);
            this.lblExtIDTo_P1.Name = "lblExtIDTo_P1";
            this.lblExtIDTo_P1.Size = new System.Drawing.Size(13, 12);
            this.lblExtIDTo_P1.TabIndex = 2;
            this.lblExtIDTo_P1.Text = "To";
            // 
            // txtEndEXTID_P1
            // 
            this.txtEndEXTID_P1.Location = new System.Drawing.Point(190, 22);
            this.txtEndEXTID_P1.MaxLength = 8;
            this.txtEndEXTID_P1.Name = "txtEndEXTID_P1";
            this.txtEndEXTID_P1.Size = new System.Drawing.Size(90, 22);
            this.txtEndEXTID_P1.TabIndex = 3;
            this.txtEndEXTID_P1.Text = "1FFFFFFF";
            this.txtEndEXTID_P1.TextChanged += new System.EventHandler(this.txtEndEXTID_P1_TextChanged);
            this.txtEndEXTID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtEndEXTID_P1.Leave += new System.EventHandler(this.txtEndEXTID_P1_Leave);
            // 
            // btnAddEXTID_P1
            // 
            this.btnAddEXTID_P1.Location = new System.Drawing.Point(308, 20);
            this.btnAddEXTID_P1.Name = "btnAddEXTID_P1";
            this.btnAddEXTID_P1.Size = new System.Drawing.Size(80, 26);
            this.btnAddEXTID_P1.TabIndex = 4;
            this.btnAddEXTID_P1.Text = "Add";
            this.btnAddEXTID_P1.UseVisualStyleBackColor = true;
            this.btnAddEXTID_P1.Click += new System.EventHandler(this.btnAddEXTID_P1_Click);
            // 
            // dgvEXTCANID_P1
            // 
            this.dgvEXTCANID_P1.AllowUserToAddRows = false;
            this.dgvEXTCANID_P1.AllowUserToDeleteRows = false;
            this.dgvEXTCANID_P1.AllowUserToResizeRows = false;
            this.dgvEXTCANID_P1.Location = new System.Drawing.Point(6, 68);
            this.dgvEXTCANID_P1.MultiSelect = false;
            this.dgvEXTCANID_P1.Name = "dgvEXTCANID_P1";
            this.dgvEXTCANID_P1.ReadOnly = true;
            this.dgvEXTCANID_P1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEXTCANID_P1.Size = new System.Drawing.Size(400, 212);
            this.dgvEXTCANID_P1.TabIndex = 1;
            this.dgvEXTCANID_P1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEXTCANID_P1_CellClick);
            // 
            // btnLoadFile_P1
            // 
            this.btnLoadFile_P1.Location = new System.Drawing.Point(442, 42);
            this.btnLoadFile_P1.Name = "btnLoadFile_P1";
            this.btnLoadFile_P1.Size = new System.Drawing.Size(134, 28);
            this.btnLoadFile_P1.TabIndex = 1;
            this.btnLoadFile_P1.Text = "Load File";
            this.btnLoadFile_P1.UseVisualStyleBackColor = true;
            this.btnLoadFile_P1.Click += new System.EventHandler(this.btnLoadFile_P1_Click);
            // 
            // btnSaveFile_P1
            // 
            this.btnSaveFile_P1.Location = new System.Drawing.Point(442, 76);
            this.btnSaveFile_P1.Name = "btnSaveFile_P1";
            this.btnSaveFile_P1.Size = new System.Drawing.Size(134, 28);
            this.btnSaveFile_P1.TabIndex = 2;
            this.btnSaveFile_P1.Text = "Save File";
            this.btnSaveFile_P1.UseVisualStyleBackColor = true;
            this.btnSaveFile_P1.Click += new System.EventHandler(this.btnSaveFile_P1_Click);
            // 
            // btnClearTable_P1
            // 
            this.btnClearTable_P1.Location = new System.Drawing.Point(442, 128);
            this.btnClearTable_P1.Name = "btnClearTable_P1";
            this.btnClearTable_P1.Size = new System.Drawing.Size(134, 28);
            this.btnClearTable_P1.TabIndex = 3;
            this.btnClearTable_P1.Text = "Clear Table";
            this.btnClearTable_P1.UseVisualStyleBackColor = true;
            this.btnClearTable_P1.Click += new System.EventHandler(this.btnClearTable_P1_Click);
            // 
            // btnDelRow_P1
            // 
            this.btnDelRow_P1.Location = new System.Drawing.Point(442, 162);
            this.btnDelRow_P1.Name = "btnDelRow_P1";
            this.btnDelRow_P1.Size = new System.Drawing.Size(134, 28);
            this.btnDelRow_P1.TabIndex = 4;
            this.btnDelRow_P1.Text = "Delete Row";
            this.btnDelRow_P1.UseVisualStyleBackColor = true;
            this.btnDelRow_P1.Click += new System.EventHandler(this.btnDelRow_P1_Click);
            // 
            // btnSetlistID_P1
            // 
            this.btnSetlistID_P1.Location = new System.Drawing.Point(442, 258);
            this.btnSetlistID_P1.Name = "btnSetlistID_P1";
            this.btnSetlistID_P1.Size = new System.Drawing.Size(134, 28);
            this.btnSetlistID_P1.TabIndex = 5;
            this.btnSetlistID_P1.Text = "Set CAN Standard IDs";
            this.btnSetlistID_P1.UseVisualStyleBackColor = true;
            this.btnSetlistID_P1.Click += new System.EventHandler(this.btnSetlistID_P1_Click);
            // 
            // btnGetlistID_P1
            // 
            this.btnGetlistID_P1.Location = new System.Drawing.Point(442, 292);
            this.btnGetlistID_P1.Name = "btnGetlistID_P1";
            this.btnGetlistID_P1.Size = new System.Drawing.Size(134, 28);
            this.btnGetlistID_P1.TabIndex = 6;
            this.btnGetlistID_P1.Text = "Get CAN Standard IDs";
            this.btnGetlistID_P1.UseVisualStyleBackColor = true;
            this.btnGetlistID_P1.Click += new System.EventHandler(this.btnGetlistID_P1_Click);
            // 
            // grpRejRF_P1
            // 
            this.grpRejRF_P1.Controls.Add(this.btnSetRejectRTR_P1);
            this.grpRejRF_P1.Controls.Add(this.chkRejectEXT_P1);
            this.grpRejRF_P1.Controls.Add(this.chkRejectSTD_P1);
            this.grpRejRF_P1.Location = new System.Drawing.Point(6, 352);
            this.grpRejRF_P1.Name = "grpRejRF_P1";
            this.grpRejRF_P1.Size = new System.Drawing.Size(430, 58);
            this.grpRejRF_P1.TabIndex = 1;
            this.grpRejRF_P1.TabStop = false;
            this.grpRejRF_P1.Text = "Reject Remote Frame";
            // 
            // chkRejectSTD_P1
            // 
            this.chkRejectSTD_P1.AutoSize = true;
            this.chkRejectSTD_P1.Location = new System.Drawing.Point(16, 26);
            this.chkRejectSTD_P1.Name = "chkRejectSTD_P1";
            this.chkRejectSTD_P1.Size = new System.Drawing.Size(86, 16);
            this.chkRejectSTD_P1.TabIndex = 0;
            this.chkRejectSTD_P1.Text = "Standard ID";
            this.chkRejectSTD_P1.UseVisualStyleBackColor = true;
            // 
            // chkRejectEXT_P1
            // 
            this.chkRejectEXT_P1.AutoSize = true;
            this.chkRejectEXT_P1.Location = new System.Drawing.Point(150, 26);
            this.chkRejectEXT_P1.Name = "chkRejectEXT_P1";
            this.chkRejectEXT_P1.Size = new System.Drawing.Size(86, 16);
            this.chkRejectEXT_P1.TabIndex = 1;
            this.chkRejectEXT_P1.Text = "Extended ID";
            this.chkRejectEXT_P1.UseVisualStyleBackColor = true;
            // 
            // btnSetRejectRTR_P1
            // 
            this.btnSetRejectRTR_P1.Location = new System.Drawing.Point(338, 21);
            this.btnSetRejectRTR_P1.Name = "btnSetRejectRTR_P1";
            this.btnSetRejectRTR_P1.Size = new System.Drawing.Size(80, 26);
            this.btnSetRejectRTR_P1.TabIndex = 2;
            this.btnSetRejectRTR_P1.Text = "Set";
            this.btnSetRejectRTR_P1.UseVisualStyleBackColor = true;
            this.btnSetRejectRTR_P1.Click += new System.EventHandler(this.btnSetRejectRTR_P1_Click);
            // 
            // btnReInitCAN_P1
            // 
            this.btnReInitCAN_P1.Location = new System.Drawing.Point(448, 366);
            this.btnReInitCAN_P1.Name = "btnReInitCAN_P1";
            this.btnReInitCAN_P1.Size = new System.Drawing.Size(134, 30);
            this.btnReInitCAN_P1.TabIndex = 2;
            this.btnReInitCAN_P1.Text = "Re-Initialize CAN1";
            this.btnReInitCAN_P1.UseVisualStyleBackColor = true;
            this.btnReInitCAN_P1.Click += new System.EventHandler(this.btnReInitCAN_P1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnReInitCAN_P2);
            this.tabPage2.Controls.Add(this.grpRejRF_P2);
            this.tabPage2.Controls.Add(this.grpFilterSetting_P2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(600, 422);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Port 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grpFilterSetting_P2
            // 
            this.grpFilterSetting_P2.Controls.Add(this.tabctlCANIDlist_P2);
            this.grpFilterSetting_P2.Controls.Add(this.btnLoadFile_P2);
            this.grpFilterSetting_P2.Controls.Add(this.btnSaveFile_P2);
            this.grpFilterSetting_P2.Controls.Add(this.btnClearTable_P2);
            this.grpFilterSetting_P2.Controls.Add(this.btnDelRow_P2);
            this.grpFilterSetting_P2.Controls.Add(this.btnSetlistID_P2);
            this.grpFilterSetting_P2.Controls.Add(this.btnGetlistID_P2);
            this.grpFilterSetting_P2.Location = new System.Drawing.Point(6, 6);
            this.grpFilterSetting_P2.Name = "grpFilterSetting_P2";
            this.grpFilterSetting_P2.Size = new System.Drawing.Size(588, 340);
            this.grpFilterSetting_P2.TabIndex = 0;
            this.grpFilterSetting_P2.TabStop = false;
            this.grpFilterSetting_P2.Text = "CAN ID Filter Setting";
            // 
            // tabctlCANIDlist_P2
            // 
            this.tabctlCANIDlist_P2.Controls.Add(this.tabPageSTD_P2);
            this.tabctlCANIDlist_P2.Controls.Add(this.tabPageEXT_P2);
            this.tabctlCANIDlist_P2.Location = new System.Drawing.Point(10, 20);
            this.tabctlCANIDlist_P2.Name = "tabctlCANIDlist_P2";
            this.tabctlCANIDlist_P2.SelectedIndex = 0;
            this.tabctlCANIDlist_P2.Size = new System.Drawing.Size(420, 312);
            this.tabctlCANIDlist_P2.TabIndex = 0;
            this.tabctlCANIDlist_P2.SelectedIndexChanged += new System.EventHandler(this.tabctlCANIDlist_P2_SelectedIndexChanged);
            // 
            // tabPageSTD_P2
            // 
            this.tabPageSTD_P2.Controls.Add(this.dgvSTDCANID_P2);
            this.tabPageSTD_P2.Controls.Add(this.grpAccStdCANID_P2);
            this.tabPageSTD_P2.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTD_P2.Name = "tabPageSTD_P2";
            this.tabPageSTD_P2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTD_P2.Size = new System.Drawing.Size(412, 286);
            this.tabPageSTD_P2.TabIndex = 0;
            this.tabPageSTD_P2.Text = "Standard ID";
            this.tabPageSTD_P2.UseVisualStyleBackColor = true;
            // 
            // grpAccStdCANID_P2
            // 
            this.grpAccStdCANID_P2.Controls.Add(this.btnAddSTDID_P2);
            this.grpAccStdCANID_P2.Controls.Add(this.txtEndSTDID_P2);
            this.grpAccStdCANID_P2.Controls.Add(this.lblStdIDTo_P2);
            this.grpAccStdCANID_P2.Controls.Add(this.txtStartSTDID_P2);
            this.grpAccStdCANID_P2.Controls.Add(this.lblStdIDFrom_P2);
            this.grpAccStdCANID_P2.Location = new System.Drawing.Point(6, 6);
            this.grpAccStdCANID_P2.Name = "grpAccStdCANID_P2";
            this.grpAccStdCANID_P2.Size = new System.Drawing.Size(400, 56);
            this.grpAccStdCANID_P2.TabIndex = 0;
            this.grpAccStdCANID_P2.TabStop = false;
            this.grpAccStdCANID_P2.Text = "Acceptance Standard ID Range (hex)";
            // 
            // lblStdIDFrom_P2
            // 
            this.lblStdIDFrom_P2.AutoSize = true;
            this.lblStdIDFrom_P2.Location = new System.Drawing.Point(12, 26);
            this.lblStdIDFrom_P2.Name = "lblStdIDFrom_P2";
            this.lblStdIDFrom_P2.Size = new System.Drawing.Size(25, 12);
            this.lblStdIDFrom_P2.TabIndex = 0;
            this.lblStdIDFrom_P2.Text = "From";
            // 
            // txtStartSTDID_P2
            // 
            this.txtStartSTDID_P2.Location = new System.Drawing.Point(52, 22);
            this.txtStartSTDID_P2.MaxLength = 3;
            this.txtStartSTDID_P2.Name = "txtStartSTDID_P2";
            this.txtStartSTDID_P2.Size = new System.Drawing.Size(60, 22);
            this.txtStartSTDID_P2.TabIndex = 1;
            this.txtStartSTDID_P2.Text = "000";
            this.txtStartSTDID_P2.TextChanged += new System.EventHandler(this.txtStartSTDID_P2_TextChanged);
            this.txtStartSTDID_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtStartSTDID_P2.Leave += new System.EventHandler(this.txtStartSTDID_P2_Leave);
            // 
            // lblStdIDTo_P2
            // 
            this.lblStdIDTo_P2.AutoSize = true;
            this.lblStdIDTo_P2.Location = new System.Drawing.Point(132, 26);
            this.lblStdIDTo_P2.Name = "lblStdIDTo_P2";
            this.lblStdIDTo_P2.Size = new System.Drawing.Size(13, 12);
            this.lblStdIDTo_P2.TabIndex = 2;
            this.lblStdIDTo_P2.Text = "To";
            // 
            // txtEndSTDID_P2
            // 
            this.txtEndSTDID_P2.Location = new System.Drawing.Point(160, 22);
            this.txtEndSTDID_P2.MaxLength = 3;
            this.txtEndSTDID_P2.Name = "txtEndSTDID_P2";
            this.txtEndSTDID_P2.Size = new System.Drawing.Size(60, 22);
            this.txtEndSTDID_P2.TabIndex = 3;
            this.txtEndSTDID_P2.Text = "7FF";
            this.txtEndSTDID_P2.TextChanged += new System.EventHandler(this.txtEndSTDID_P2_TextChanged);
            this.txtEndSTDID_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtEndSTDID_P2.Leave += new System.EventHandler(this.txtEndSTDID_P2_Leave);
            // 
            // btnAddSTDID_P2
            // 
            this.btnAddSTDID_P2.Location = new System.Drawing.Point(308, 20);
            this.btnAddSTDID_P2.Name = "btnAddSTDID_P2";
            this.btnAddSTDID_P2.Size = new System.Drawing.Size(80, 26);
            this.btnAddSTDID_P2.TabIndex = 4;
            this.btnAddSTDID_P2.Text = "Add";
            this.btnAddSTDID_P2.UseVisualStyleBackColor = true;
            this.btnAddSTDID_P2.Click += new System.EventHandler(this.btnAddSTDID_P2_Click);
            // 
            // dgvSTDCANID_P2
            // 
            this.dgvSTDCANID_P2.AllowUserToAddRows = false;
            this.dgvSTDCANID_P2.AllowUserToDeleteRows = false;
            this.dgvSTDCANID_P2.AllowUserToResizeRows = false;
            this.dgvSTDCANID_P2.Location = new System.Drawing.Point(6, 68);
            this.dgvSTDCANID_P2.MultiSelect = false;
            this.dgvSTDCANID_P2.Name = "dgvSTDCANID_P2";
            this.dgvSTDCANID_P2.ReadOnly = true;
            this.dgvSTDCANID_P2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSTDCANID_P2.Size = new System.Drawing.Size(400, 212);
            this.dgvSTDCANID_P2.TabIndex = 1;
            this.dgvSTDCANID_P2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSTDCANID_P2_CellClick);
            // 
            // tabPageEXT_P2
            // 
            this.tabPageEXT_P2.Controls.Add(this.dgvEXTCANID_P2);
            this.tabPageEXT_P2.Controls.Add(this.grpAccExtCANID_P2);
            this.tabPageEXT_P2.Location = new System.Drawing.Point(4, 22);
            this.tabPageEXT_P2.Name = "tabPageEXT_P2";
            this.tabPageEXT_P2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEXT_P2.Size = new System.Drawing.Size(412, 286);
            this.tabPageEXT_P2.TabIndex = 1;
            this.tabPageEXT_P2.Text = "Extended ID";
            this.tabPageEXT_P2.UseVisualStyleBackColor = true;
            // 
            // grpAccExtCANID_P2
            // 
            this.grpAccExtCANID_P2.Controls.Add(this.btnAddEXTID_P2);
            this.grpAccExtCANID_P2.Controls.Add(this.txtEndEXTID_P2);
            this.grpAccExtCANID_P2.Controls.Add(this.lblExtIDTo_P2);
            this.grpAccExtCANID_P2.Controls.Add(this.txtStartEXTID_P2);
            this.grpAccExtCANID_P2.Controls.Add(this.lblExtIDFrom_P2);
            this.grpAccExtCANID_P2.Location = new System.Drawing.Point(6, 6);
            this.grpAccExtCANID_P2.Name = "grpAccExtCANID_P2";
            this.grpAccExtCANID_P2.Size = new System.Drawing.Size(400, 56);
            this.grpAccExtCANID_P2.TabIndex = 0;
            this.grpAccExtCANID_P2.TabStop = false;
            this.grpAccExtCANID_P2.Text = "Acceptance Extended ID Range (hex)";
            // 
            // lblExtIDFrom_P2
            // 
            this.lblExtIDFrom_P2.AutoSize = true;
            this.lblExtIDFrom_P2.Location = new System.Drawing.Point(12, 26);
            this.lblExtIDFrom_P2.Name = "lblExtIDFrom_P2";
            this.lblExtIDFrom_P2.Size = new System.Drawing.Size(25, 12);
            this.lblExtIDFrom_P2.TabIndex = 0;
            this.lblExtIDFrom_P2.Text = "From";
            // 
            // txtStartEXTID_P2
            // 
            this.txtStartEXTID_P2.Location = new System.Drawing.Point(52, 22);
            this.txtStartEXTID_P2.MaxLength = 8;
            this.txtStartEXTID_P2.Name = "txtStartEXTID_P2";
            this.txtStartEXTID_P2.Size = new System.Drawing.Size(90, 22);
            this.txtStartEXTID_P2.TabIndex = 1;
            this.txtStartEXTID_P2.Text = "00000000";
            this.txtStartEXTID_P2.TextChanged += new System.EventHandler(this.txtStartEXTID_P2_TextChanged);
            this.txtStartEXTID_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtStartEXTID_P2.Leave += new System.EventHandler(this.txtStartEXTID_P2_Leave);
            // 
            // lblExtIDTo_P2
            // 
            this.lblExtIDTo_P2.AutoSize = true;
            this.lblExtIDTo_P2.Location = new System.Drawing.Point(162, 26);
            this.lblExtIDTo_P2.Name = "lblExtIDTo_P2";
            this.lblExtIDTo_P2.Size = new System.Drawing.Size(13, 12);
            this.lblExtIDTo_P2.TabIndex = 2;
            this.lblExtIDTo_P2.Text = "To";
            // 
            // txtEndEXTID_P2
            // 
            this.txtEndEXTID_P2.Location = new System.Drawing.Point(190, 22);
            this.txtEndEXTID_P2.MaxLength = 8;
            this.txtEndEXTID_P2.Name = "txtEndEXTID_P2";
            this.txtEndEXTID_P2.Size = new System.Drawing.Size(90, 22);
            this.txtEndEXTID_P2.TabIndex = 3;
            this.txtEndEXTID_P2.Text = "1FFFFFFF";
            this.txtEndEXTID_P2.TextChanged += new System.EventHandler(this.txtEndEXTID_P2_TextChanged);
            this.txtEndEXTID_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            this.txtEndEXTID_P2.Leave += new System.EventHandler(this.txtEndEXTID_P2_Leave);
            // 
            // btnAddEXTID_P2
            // 
            this.btnAddEXTID_P2.Location = new System.Drawing.Point(308, 20);
            this.btnAddEXTID_P2.Name = "btnAddEXTID_P2";
            this.btnAddEXTID_P2.Size = new System.Drawing.Size(80, 26);
            this.btnAddEXTID_P2.TabIndex = 4;
            this.btnAddEXTID_P2.Text = "Add";
            this.btnAddEXTID_P2.UseVisualStyleBackColor = true;
            this.btnAddEXTID_P2.Click += new System.EventHandler(this.btnAddEXTID_P2_Click);
            // 
            // dgvEXTCANID_P2
            // 
            this.dgvEXTCANID_P2.AllowUserToAddRows = false;
            this.dgvEXTCANID_P2.AllowUserToDeleteRows = false;
            this.dgvEXTCANID_P2.AllowUserToResizeRows = false;
            this.dgvEXTCANID_P2.Location = new System.Drawing.Point(6, 68);
            this.dgvEXTCANID_P2.MultiSelect = false;
            this.dgvEXTCANID_P2.Name = "dgvEXTCANID_P2";
            this.dgvEXTCANID_P2.ReadOnly = true;
            this.dgvEXTCANID_P2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEXTCANID_P2.Size = new System.Drawing.Size(400, 212);
            this.dgvEXTCANID_P2.TabIndex = 1;
            this.dgvEXTCANID_P2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEXTCANID_P2_CellClick);
            // 
            // btnLoadFile_P2
            // 
            this.btnLoadFile_P2.Location = new System.Drawing.Point(442, 42);
            this.btnLoadFile_P2.Name = "btnLoadFile_P2";
            this.btnLoadFile_P2.Size = new System.Drawing.Size(134, 28);
            this.btnLoadFile_P2.TabIndex = 1;
            this.btnLoadFile_P2.Text = "Load File";
            this.btnLoadFile_P2.UseVisualStyleBackColor = true;
            this.btnLoadFile_P2.Click += new System.EventHandler(this.btnLoadFile_P2_Click);
            // 
            // btnSaveFile_P2
            // 
            this.btnSaveFile_P2.Location = new System.Drawing.Point(442, 76);
            this.btnSaveFile_P2.Name = "btnSaveFile_P2";
            this.btnSaveFile_P2.Size = new System.Drawing.Size(134, 28);
            this.btnSaveFile_P2.TabIndex = 2;
            this.btnSaveFile_P2.Text = "Save File";
            this.btnSaveFile_P2.UseVisualStyleBackColor = true;
            this.btnSaveFile_P2.Click += new System.EventHandler(this.btnSaveFile_P2_Click);
            // 
            // btnClearTable_P2
            // 
            this.btnClearTable_P2.Location = new System.Drawing.Point(442, 128);
            this.btnClearTable_P2.Name = "btnClearTable_P2";
            this.btnClearTable_P2.Size = new System.Drawing.Size(134, 28);
            this.btnClearTable_P2.TabIndex = 3;
            this.btnClearTable_P2.Text = "Clear Table";
            this.btnClearTable_P2.UseVisualStyleBackColor = true;
            this.btnClearTable_P2.Click += new System.EventHandler(this.btnClearTable_P2_Click);
            // 
            // btnDelRow_P2
            // 
            this.btnDelRow_P2.Location = new System.Drawing.Point(442, 162);
            this.btnDelRow_P2.Name = "btnDelRow_P2";
            this.btnDelRow_P2.Size = new System.Drawing.Size(134, 28);
            this.btnDelRow_P2.TabIndex = 4;
            this.btnDelRow_P2.Text = "Delete Row";
            this.btnDelRow_P2.UseVisualStyleBackColor = true;
            this.btnDelRow_P2.Click += new System.EventHandler(this.btnDelRow_P2_Click);
            // 
            // btnSetlistID_P2
            // 
            this.btnSetlistID_P2.Location = new System.Drawing.Point(442, 258);
            this.btnSetlistID_P2.Name = "btnSetlistID_P2";
            this.btnSetlistID_P2.Size = new System.Drawing.Size(134, 28);
            this.btnSetlistID_P2.TabIndex = 5;
            this.btnSetlistID_P2.Text = "Set CAN Standard IDs";
            this.btnSetlistID_P2.UseVisualStyleBackColor = true;
            this.btnSetlistID_P2.Click += new System.EventHandler(this.btnSetlistID_P2_Click);
            // 
            // btnGetlistID_P2
            // 
            this.btnGetlistID_P2.Location = new System.Drawing.Point(442, 292);
            this.btnGetlistID_P2.Name = "btnGetlistID_P2";
            this.btnGetlistID_P2.Size = new System.Drawing.Size(134, 28);
            this.btnGetlistID_P2.TabIndex = 6;
            this.btnGetlistID_P2.Text = "Get CAN Standard IDs";
            this.btnGetlistID_P2.UseVisualStyleBackColor = true;
            this.btnGetlistID_P2.Click += new System.EventHandler(this.btnGetlistID_P2_Click);
            // 
            // grpRejRF_P2
            // 
            this.grpRejRF_P2.Controls.Add(this.btnSetRejectRTR_P2);
            this.grpRejRF_P2.Controls.Add(this.chkRejectEXT_P2);
            this.grpRejRF_P2.Controls.Add(this.chkRejectSTD_P2);
            this.grpRejRF_P2.Location = new System.Drawing.Point(6, 352);
            this.grpRejRF_P2.Name = "grpRejRF_P2";
            this.grpRejRF_P2.Size = new System.Drawing.Size(430, 58);
            this.grpRejRF_P2.TabIndex = 1;
            this.grpRejRF_P2.TabStop = false;
            this.grpRejRF_P2.Text = "Reject Remote Frame";
            // 
            // chkRejectSTD_P2
            // 
            this.chkRejectSTD_P2.AutoSize = true;
            this.chkRejectSTD_P2.Location = new System.Drawing.Point(16, 26);
            this.chkRejectSTD_P2.Name = "chkRejectSTD_P2";
            this.chkRejectSTD_P2.Size = new System.Drawing.Size(86, 16);
            this.chkRejectSTD_P2.TabIndex = 0;
            this.chkRejectSTD_P2.Text = "Standard ID";
            this.chkRejectSTD_P2.UseVisualStyleBackColor = true;
            // 
            // chkRejectEXT_P2
            // 
            this.chkRejectEXT_P2.AutoSize = true;
            this.chkRejectEXT_P2.Location = new System.Drawing.Point(150, 26);
            this.chkRejectEXT_P2.Name = "chkRejectEXT_P2";
            this.chkRejectEXT_P2.Size = new System.Drawing.Size(86, 16);
            this.chkRejectEXT_P2.TabIndex = 1;
            this.chkRejectEXT_P2.Text = "Extended ID";
            this.chkRejectEXT_P2.UseVisualStyleBackColor = true;
            // 
            // btnSetRejectRTR_P2
            // 
            this.btnSetRejectRTR_P2.Location = new System.Drawing.Point(338, 21);
            this.btnSetRejectRTR_P2.Name = "btnSetRejectRTR_P2";
            this.btnSetRejectRTR_P2.Size = new System.Drawing.Size(80, 26);
            this.btnSetRejectRTR_P2.TabIndex = 2;
            this.btnSetRejectRTR_P2.Text = "Set";
            this.btnSetRejectRTR_P2.UseVisualStyleBackColor = true;
            this.btnSetRejectRTR_P2.Click += new System.EventHandler(this.btnSetRejectRTR_P2_Click);
            // 
            // btnReInitCAN_P2
            // 
            this.btnReInitCAN_P2.Location = new System.Drawing.Point(448, 366);
            this.btnReInitCAN_P2.Name = "btnReInitCAN_P2";
            this.btnReInitCAN_P2.Size = new System.Drawing.Size(134, 30);
            this.btnReInitCAN_P2.TabIndex = 2;
            this.btnReInitCAN_P2.Text = "Re-Initialize CAN2";
            this.btnReInitCAN_P2.UseVisualStyleBackColor = true;
            this.btnReInitCAN_P2.Click += new System.EventHandler(this.btnReInitCAN_P2_Click);
            // 
            // grpConfOption
            // 
            this.grpConfOption.Controls.Add(this.lstResponse);
            this.grpConfOption.Controls.Add(this.lblResponse);
            this.grpConfOption.Controls.Add(this.btnSend);
            this.grpConfOption.Controls.Add(this.cboConfigOption);
            this.grpConfOption.Controls.Add(this.lblCommand);
            this.grpConfOption.Location = new System.Drawing.Point(8, 464);
            this.grpConfOption.Name = "grpConfOption";
            this.grpConfOption.Size = new System.Drawing.Size(608, 168);
            this.grpConfOption.TabIndex = 1;
            this.grpConfOption.TabStop = false;
            this.grpConfOption.Text = "Module Command";
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(14, 28);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(43, 12);
            this.lblCommand.TabIndex = 0;
            this.lblCommand.Text = "Command";
            // 
            // cboConfigOption
            // 
            this.cboConfigOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfigOption.FormattingEnabled = true;
            this.cboConfigOption.Items.AddRange(new object[] {
            "Get FW Version",
            "CAN Bus Status",
            "CAN Bus Traffic",
            "Reset Module"});
            this.cboConfigOption.Location = new System.Drawing.Point(80, 24);
            this.cboConfigOption.Name = "cboConfigOption";
            this.cboConfigOption.Size = new System.Drawing.Size(200, 20);
            this.cboConfigOption.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(296, 21);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 26);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblResponse
            // 
            this.lblResponse.AutoSize = true;
            this.lblResponse.Location = new System.Drawing.Point(14, 58);
            this.lblResponse.Name = "lblResponse";
            this.lblResponse.Size = new System.Drawing.Size(49, 12);
            this.lblResponse.TabIndex = 3;
            this.lblResponse.Text = "Response";
            // 
            // lstResponse
            // 
            this.lstResponse.FormattingEnabled = true;
            this.lstResponse.HorizontalScrollbar = true;
            this.lstResponse.ItemHeight = 12;
            this.lstResponse.Location = new System.Drawing.Point(14, 76);
            this.lstResponse.Name = "lstResponse";
            this.lstResponse.Size = new System.Drawing.Size(580, 80);
            this.lstResponse.TabIndex = 4;
            // 
            // frmModuleConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 640);
            this.Controls.Add(this.grpConfOption);
            this.Controls.Add(this.tabCtl_CANPortFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModuleConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Module Configuration";
            this.Load += new System.EventHandler(this.frmModuleConfig_Load);
            this.tabCtl_CANPortFilter.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpFilterSetting_P1.ResumeLayout(false);
            this.tabctlCANIDlist_P1.ResumeLayout(false);
            this.tabPageSTD_P1.ResumeLayout(false);
            this.grpAccStdCANID_P1.ResumeLayout(false);
            this.grpAccStdCANID_P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTDCANID_P1)).EndInit();
            this.tabPageEXT_P1.ResumeLayout(false);
            this.grpAccExtCANID_P1.ResumeLayout(false);
            this.grpAccExtCANID_P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXTCANID_P1)).EndInit();
            this.grpRejRF_P1.ResumeLayout(false);
            this.grpRejRF_P1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grpFilterSetting_P2.ResumeLayout(false);
            this.tabctlCANIDlist_P2.ResumeLayout(false);
            this.tabPageSTD_P2.ResumeLayout(false);
            this.grpAccStdCANID_P2.ResumeLayout(false);
            this.grpAccStdCANID_P2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTDCANID_P2)).EndInit();
            this.tabPageEXT_P2.ResumeLayout(false);
            this.grpAccExtCANID_P2.ResumeLayout(false);
            this.grpAccExtCANID_P2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXTCANID_P2)).EndInit();
            this.grpRejRF_P2.ResumeLayout(false);
            this.grpRejRF_P2.PerformLayout();
            this.grpConfOption.ResumeLayout(false);
            this.grpConfOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
