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

        #endregion
        #endregion
    }
}
