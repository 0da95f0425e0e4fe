using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace I_7565_FD_Utility
{
    public partial class mainForm : Form
    {
        public mainForm()
        {
            InitializeComponent();
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < MaxSuppCANTxCmdNum; i++)
            {
                CAN1TxFrame[i] = new CANTxFrame();
                CAN2TxFrame[i] = new CANTxFrame();
            }
            for (int i = 0; i < MaxSuppCANRxCmdNum; i++)
            {
                CAN1RxFrame[i] = new CANRxFrame();
                CAN2RxFrame[i] = new CANRxFrame();
            }

            // The port threads ask these controls whether to Invoke. Under Mono the answer is only
            // right once a control has its handle, and the Port 2 page starts hidden.
            foreach (Control ctl in new Control[] { dgvRecvMsg_P2, txtRecvMsg_P2_RecvCnt, dgvSendMsg_P2,
                                                    txtSendMsg_P2_SendCnt, btnSendMsg_P2_Send, btnSendMsg_P2_HWSend })
            {
                IntPtr hwnd = ctl.Handle;
            }

            // Both ports' lists exist from the start, so Save Received Data and Load Configuration
            // also work for a port that was never connected enabled.
            SetCANTxDGV_Initialize(1, true);
            SetCANTxDGV_Initialize(2, true);
            SetCANRxDGV_Initialize(1, true, true);
            SetCANRxDGV_Initialize(2, true, true);

            // FDF index 0 refills the DLC list with 0..8 and selects 8.
            cboSendMsg_P1_Mode.SelectedIndex = 0;
            cboSendMsg_P1_RTR.SelectedIndex = 0;
            cboSendMsg_P1_FDF.SelectedIndex = 0;
            cboSendMsg_P2_Mode.SelectedIndex = 0;
            cboSendMsg_P2_RTR.SelectedIndex = 0;
            cboSendMsg_P2_FDF.SelectedIndex = 0;

            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(App.app.Path + "Language.xml");
            string strLanguage = myXmlDocument.DocumentElement["Language_Init"].InnerText;
            ChangeLanguage(strLanguage);
            tspLanguage_EN.Checked = (strLanguage == "EN");
            tspLanguage_TC.Checked = (strLanguage == "TC");
            tspLanguage_SC.Checked = (strLanguage == "SC");
        }

        private void mainForm_Shown(object sender, EventArgs e)
        {
            // A user starts by connecting to a module.
            tspConnect_Click(null, null);
        }

        /// <summary>
        /// Gives a send grid its nine columns and a new, empty DataTable_CANxTxDGV, and resets
        /// that port's row counter and selection. The grid stays unbound: AddCANTxGrid_RowData
        /// adds each row to both.
        /// </summary>
        public void SetCANTxDGV_Initialize(byte CANPort, bool RealTimeMode)
        {
            string[] colNames = { "No", "MODE", "ID(hex)", "RTR", "FDF", "DL", "Data", "Timer", "Status" };
            DataGridView dgv;

            switch (CANPort)
            {
                case 1:
                    dgv = dgvSendMsg_P1;
                    break;
                case 2:
                    dgv = dgvSendMsg_P2;
                    break;
                default:
                    return;
            }

            if (dgv.InvokeRequired)
            {
                SetCANTxDGVInitializeCallback d = new SetCANTxDGVInitializeCallback(SetCANTxDGV_Initialize);
                this.Invoke(d, new object[] { CANPort, RealTimeMode });
                return;
            }

            // Clearing the columns also resets the port's row counter.
            SetCANTxGrid_ClearColumn(CANPort);
            DataTable table = new DataTable();
            dgv.ColumnCount = colNames.Length;
            for (int i = 0; i < colNames.Length; i++)
            {
                dgv.Columns[i].Name = colNames[i];
                dgv.Columns[i].HeaderText = colNames[i];
                table.Columns.Add(colNames[i], typeof(object));
            }

            if (CANPort == 1)
            {
                DataTable_CAN1TxDGV = table;
                CAN1TxDGV_SelectedRowNo = -1;
            }
            else
            {
                DataTable_CAN2TxDGV = table;
                CAN2TxDGV_SelectedRowNo = -1;
            }

            // Applies the widths and the read-only, unsortable layout to the new columns.
            SetCANTxGrid_DataSource(CANPort, null);
        }

        /// <summary>
        /// Builds a new DataTable_CANxRxDGV and binds it to the receive grid. Scroll mode
        /// (ScrollOverWriteMode true) numbers every frame and shows its timestamp; overwrite mode
        /// keeps one row per ID with its count and cycle time, and empties the port's per-ID slots.
        /// </summary>
        public void SetCANRxDGV_Initialize(byte CANPort, bool RealTimeMode, bool ScrollOverWriteMode)
        {
            DataGridView dgv;
            CANRxFrame[] slots;

            switch (CANPort)
            {
                case 1:
                    dgv = dgvRecvMsg_P1;
                    slots = CAN1RxFrame;
                    break;
                case 2:
                    dgv = dgvRecvMsg_P2;
                    slots = CAN2RxFrame;
                    break;
                default:
                    return;
            }

            if (dgv.InvokeRequired)
            {
                SetCANRxDGVInitializeCallback d = new SetCANRxDGVInitializeCallback(SetCANRxDGV_Initialize);
                this.Invoke(d, new object[] { CANPort, RealTimeMode, ScrollOverWriteMode });
                return;
            }

            // The column types match what ReadCANRxData hands to AddCANRxGrid_RowData.
            DataTable table = new DataTable();
            table.Columns.Add(ScrollOverWriteMode ? "No" : "Num", typeof(uint));
            table.Columns.Add("MODE", typeof(byte));
            table.Columns.Add("ID(hex)", typeof(string));
            table.Columns.Add("RTR", typeof(byte));
            table.Columns.Add("FDF", typeof(byte));
            table.Columns.Add("DL", typeof(byte));
            table.Columns.Add("Data", typeof(string));
            table.Columns.Add(ScrollOverWriteMode ? "TimeStamp(sec)" : "CycleTime(sec)", typeof(string));

            SetCANRxGrid_DataSource(CANPort, null);
            // Clearing the columns also resets the port's row counter.
            SetCANRxGrid_ClearColumn(CANPort);

            if (!ScrollOverWriteMode)
            {
                // In overwrite mode a slot is a grid row, so both start empty together.
                for (int i = 0; i < slots.Length; i++)
                {
                    slots[i] = new CANRxFrame();
                }
            }

            if (CANPort == 1)
            {
                DataTable_CAN1RxDGV = table;
            }
            else
            {
                DataTable_CAN2RxDGV = table;
            }

            SetCANRxGrid_DataSource(CANPort, table);
        }

        /// <summary>
        /// Scrolls the grid so that the row shows. A row the grid does not have is ignored.
        /// </summary>
        private void EnsureVisibleRow(DataGridView dgv, int row)
        {
            if (row < 0 || row >= dgv.RowCount)
            {
                return;
            }

            int shown = dgv.DisplayedRowCount(false);
            int first = dgv.FirstDisplayedScrollingRowIndex;
            if (row < first || row >= first + shown)
            {
                dgv.FirstDisplayedScrollingRowIndex = Math.Max(0, row - shown + 1);
            }
        }

        public void CompressMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // Trimming the working set is a Windows call.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        private void ChangeLanguage(string strLanguage)
        {
            // The Send/Pause, HWSend/HWStop, Rx Pause/Rx Start and Start/Stop Record buttons are
            // left out: the code switches their captions itself.
            System.Windows.Forms.Control[] ctlList = {
            grpRecvMsg_P1,grpRecvMsg_P2,grpSendMsg_P1,grpSendMsg_P2,
            grpSendMsgConfig_P1,grpSendMsgConfig_P2,
            rdoRecvMsg_P1_ScrollMode,rdoRecvMsg_P2_ScrollMode,
            rdoRecvMsg_P1_OverwriteMode,rdoRecvMsg_P2_OverwriteMode,
            chkRecvMsg_P1_Scroll,chkRecvMsg_P2_Scroll,chkHWSendCnt_P1,chkHWSendCnt_P2,
            lblRecvCnt_P1,lblRecvCnt_P2,lblSendCnt_P1,lblSendCnt_P2,
            label1,label2,label3,label4,label5,label6,label13,
            label7,label16,label17,label25,label26,label27,label28,
            btnRecvMsg_P1_Clear,btnRecvMsg_P2_Clear,btnSendMsg_P1_ClrCnt,btnSendMsg_P2_ClrCnt,
            btnSendMsg_P1_Add,btnSendMsg_P2_Add,btnSendMsg_P1_Modify,btnSendMsg_P2_Modify,
            btnSendMsg_P1_Delete,btnSendMsg_P2_Delete,btnSendMsg_P1_DelTable,btnSendMsg_P2_DelTable};
            System.Windows.Forms.ToolStripItem[] tspList = {
            fileToolStripMenuItem,tsploadConfiguration,tspsaveConfiguration,tspsaveReceivedData,tspExit,
            connectToolStripMenuItem,tspConnect,tspDisconnect,
            configurationToolStripMenuItem,tspModuleConfig,tspLanguage,
            tspLanguage_EN,tspLanguage_TC,tspLanguage_SC,helpToolStripMenuItem,tspAbout};
            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(App.app.Path + "Language.xml");
            try
            {
                for (int i = 0; i < ctlList.Length; i++)
                {
                    ctlList[i].Text = myXmlDocument.DocumentElement[ctlList[i].Name][strLanguage].InnerText;
                }
                for (int i = 0; i < tspList.Length; i++)
                {
                    tspList[i].Text = myXmlDocument.DocumentElement[tspList[i].Name][strLanguage].InnerText;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Remembers the language in Language.xml, where the Module Configuration window and the
        /// next start read it, and ticks its menu item.
        /// </summary>
        private void LanguageInit(string strLanguage)
        {
            XmlDocument myXmlDocument = new XmlDocument();
            string RootPath = App.app.Path + "Language.xml";
            myXmlDocument.PreserveWhitespace = true;
            myXmlDocument.Load(RootPath);
            myXmlDocument.DocumentElement["Language_Init"].InnerText = strLanguage;
            myXmlDocument.Save(RootPath);

            tspLanguage_EN.Checked = (strLanguage == "EN");
            tspLanguage_TC.Checked = (strLanguage == "TC");
            tspLanguage_SC.Checked = (strLanguage == "SC");
        }
    }
}
