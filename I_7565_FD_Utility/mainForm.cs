/*
 * Declares the state behind a two-port CAN FD monitor form: fixed table sizes, the designer
 * controls for each port's send and receive areas, the connection settings for each port, and
 * counters, row numbers, frame arrays, worker-thread handles, flags and record-file writers for
 * each port. Every per-port item comes in a P1/CAN1 and a P2/CAN2 copy, so a change to one port's
 * handling usually has to be repeated for the other. The only logic is Dispose, which aborts the
 * four worker threads, then releases the designer container, and only then calls the base form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CAN_FD_Net;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Resources;

//----------------------------------[I-7565-CANFD Utility]---------------------

namespace I_7565_FD_Utility
{
    public partial class mainForm : Form
    {

        /// <summary>
        /// Sets the length of CAN1TxFrame and CAN2TxFrame, so each port can hold exactly 20 send
        /// entries; raising it resizes both arrays at construction.
        /// </summary>
        public const UInt16 MaxSuppCANTxCmdNum = 20;
        /// <summary>
        /// Sets the length of CAN1RxFrame and CAN2RxFrame, so each port holds 50 receive entries;
        /// in overwrite mode that bounds how many distinct IDs get their own row.
        /// </summary>
        public const UInt16 MaxSuppCANRxCmdNum = 50;
        //DataGridView最大顯示行數(防爆機制)
        public const UInt32 DGVDisplayMaxRowCount = (UInt32)100e3;
        /// <summary>
        /// 200 * 1024 * 1024 = 209,715,200 bytes.
        /// </summary>
        public const UInt32 MaxRecordFileSize = 200 * 1024 * 1024; //--最大記錄檔尺寸

        /// <summary>
        /// Designer-owned container; Dispose releases it only on the managed path (disposing true)
        /// and only when it was actually created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsploadConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tspsaveConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tspsaveReceivedData;
        private System.Windows.Forms.ToolStripMenuItem tspExit;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tspConnect;
        private System.Windows.Forms.ToolStripMenuItem tspDisconnect;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tspModuleConfig;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tspAbout;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslabel_ModuleName;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Split1;
        private System.Windows.Forms.ToolStripStatusLabel tsslabel_PortStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Split2;
        private System.Windows.Forms.ToolStripStatusLabel tsslabel_Baudrate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Split3;
        private System.Windows.Forms.ToolStripStatusLabel tsslabel_LANNOTRA;
        private System.Windows.Forms.TabControl tabCtl_CANPort;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grpRecvMsg_P1;
        private System.Windows.Forms.Button btnRecordData_P1;
        private System.Windows.Forms.RadioButton rdoRecvMsg_P1_OverwriteMode;
        private System.Windows.Forms.RadioButton rdoRecvMsg_P1_ScrollMode;
        private System.Windows.Forms.CheckBox chkRecvMsg_P1_Scroll;
        private System.Windows.Forms.TextBox txtRecvMsg_P1_RecvCnt;
        private System.Windows.Forms.Label lblRecvCnt_P1;
        private System.Windows.Forms.Button btnRecvMsg_P1_Clear;
        private System.Windows.Forms.Button btnRecvMsg_P1_RxPause;
        private System.Windows.Forms.DataGridView dgvRecvMsg_P1;
        private System.Windows.Forms.GroupBox grpSendMsg_P1;
        private System.Windows.Forms.TextBox txtHWSendCnt_P1;
        private System.Windows.Forms.CheckBox chkHWSendCnt_P1;
        private System.Windows.Forms.DataGridView dgvSendMsg_P1;
        private System.Windows.Forms.GroupBox grpSendMsgConfig_P1;
        private System.Windows.Forms.TextBox txtSendMsg_P1_ID;
        private System.Windows.Forms.TextBox txtSendMsg_P1_Timer;
        private System.Windows.Forms.TextBox txtSendMsg_P1_Data;
        private System.Windows.Forms.ComboBox cboSendMsg_P1_DLC;
        private System.Windows.Forms.ComboBox cboSendMsg_P1_RTR;
        private System.Windows.Forms.ComboBox cboSendMsg_P1_Mode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSendMsg_P1_SendCnt;
        private System.Windows.Forms.Label lblSendCnt_P1;
        private System.Windows.Forms.Button btnSendMsg_P1_ClrCnt;
        private System.Windows.Forms.Button btnSendMsg_P1_HWSend;
        private System.Windows.Forms.Button btnSendMsg_P1_Send;
        private System.Windows.Forms.Button btnSendMsg_P1_DelTable;
        private System.Windows.Forms.Button btnSendMsg_P1_Delete;
        private System.Windows.Forms.Button btnSendMsg_P1_Modify;
        private System.Windows.Forms.Button btnSendMsg_P1_Add;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grpRecvMsg_P2;
        private System.Windows.Forms.Button btnRecordData_P2;
        private System.Windows.Forms.RadioButton rdoRecvMsg_P2_OverwriteMode;
        private System.Windows.Forms.RadioButton rdoRecvMsg_P2_ScrollMode;
        private System.Windows.Forms.CheckBox chkRecvMsg_P2_Scroll;
        private System.Windows.Forms.TextBox txtRecvMsg_P2_RecvCnt;
        private System.Windows.Forms.Label lblRecvCnt_P2;
        private System.Windows.Forms.Button btnRecvMsg_P2_Clear;
        private System.Windows.Forms.Button btnRecvMsg_P2_RxPause;
        private System.Windows.Forms.DataGridView dgvRecvMsg_P2;
        private System.Windows.Forms.GroupBox grpSendMsg_P2;
        private System.Windows.Forms.TextBox txtHWSendCnt_P2;
        private System.Windows.Forms.CheckBox chkHWSendCnt_P2;
        private System.Windows.Forms.DataGridView dgvSendMsg_P2;
        private System.Windows.Forms.GroupBox grpSendMsgConfig_P2;
        private System.Windows.Forms.TextBox txtSendMsg_P2_ID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtSendMsg_P2_Timer;
        private System.Windows.Forms.TextBox txtSendMsg_P2_Data;
        private System.Windows.Forms.ComboBox cboSendMsg_P2_DLC;
        private System.Windows.Forms.ComboBox cboSendMsg_P2_RTR;
        private System.Windows.Forms.ComboBox cboSendMsg_P2_Mode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtSendMsg_P2_SendCnt;
        private System.Windows.Forms.Label lblSendCnt_P2;
        private System.Windows.Forms.Button btnSendMsg_P2_ClrCnt;
        private System.Windows.Forms.Button btnSendMsg_P2_HWSend;
        private System.Windows.Forms.Button btnSendMsg_P2_Send;
        private System.Windows.Forms.Button btnSendMsg_P2_DelTable;
        private System.Windows.Forms.Button btnSendMsg_P2_Delete;
        private System.Windows.Forms.Button btnSendMsg_P2_Modify;
        private System.Windows.Forms.Button btnSendMsg_P2_Add;
        private System.Windows.Forms.ComboBox cboSendMsg_P1_FDF;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboSendMsg_P2_FDF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer tmrModuleAlive;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage_EN;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage_TC;
        private System.Windows.Forms.ToolStripMenuItem tspLanguage_SC;

        /// <summary>
        /// Starts at 0 and is public, so other code can read or change it before a connection is
        /// made.
        /// </summary>
        public UInt16 CANFD_DEVID = 0;
        /// <summary>
        /// Starts at 2, which matches the two parallel sets of P1/P2 and CAN1/CAN2 fields declared
        /// in this class.
        /// </summary>
        public Byte CANFD_COUNT = 2;

        public bool SelectedDeviceOpen = false;   //--目前模組是否被開啟運作 
        public UInt16 ModuleAliveCnt = 0; //--模組on-line判斷確認指標 
        frmConnect frmConnect; //--硬體連線視窗及其相關參數 

        //--DB-Utility軟體終止時釋放相關資源
        protected override void Dispose(bool disposing)
        {
            // Each Abort sits in its own try so that one failure cannot skip the rest; a thread
            // field that was never assigned is null, the call throws NullReferenceException, and
            // the empty catch lets disposal go on.
            try { Thread_C1Rx_RTimeDataToDGV.Abort(); }
            catch (Exception) { ; }

            try { Thread_C2Rx_RTimeDataToDGV.Abort(); }
            catch (Exception) { ; }

            try { Thread_C1Tx_DGVDataToCAN.Abort(); }
            catch (Exception) { ; }

            try { Thread_C2Tx_DGVDataToCAN.Abort(); }
            catch (Exception) { ; }

            // Component disposal runs after all four threads have been handled, so the controls
            // are released only once the per-port threads have had Abort called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal comes last, after this form's own threads and components.
            base.Dispose(disposing);
        }

        //--切換至Busmonitoring模式
        public bool BusMonitoringMode_P1 = false;
        /// <summary>
        /// One flag per port, so each port's bus-monitoring mode is switched independently.
        /// </summary>
        public bool BusMonitoringMode_P2 = false;


        //--ISO 11898-1 protocol 2015
        public bool NonISOMode_P1 = false;
        /// <summary>
        /// Kept per port alongside the bus-monitoring flags, so each port's ISO or non-ISO setting
        /// is stored separately.
        /// </summary>
        public bool NonISOMode_P2 = false;

        //--Connect視窗設定的各Port參數
        public bool PortEnable_P1 = false;
        /// <summary>
        /// The enable flag and the two bit rates below hold the values chosen for each port; all
        /// start as false or 0 until they are set.
        /// </summary>
        public bool PortEnable_P2 = false;
        /// <summary>
        /// CAN FD uses one bit rate for the arbitration phase and may switch to a faster one for
        /// the data phase, so both are stored; for example, 500000 here and 2000000 in
        /// DataPhaseBaudRate_P1.
        /// </summary>
        public uint ArbitrationBaudRate_P1 = 0; //--bps
        public uint ArbitrationBaudRate_P2 = 0; //--bps
        public uint DataPhaseBaudRate_P1 = 0;   //--bps
        public uint DataPhaseBaudRate_P2 = 0;   //--bps

        //--模組組態設定
        frmModuleConfig frmModuleConfig;

        /// <summary>
        /// Win32 import that sets the minimum and maximum working-set size of the given process;
        /// min and max are passed as 32-bit signed values.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr procHandle, Int32 min, Int32 max);

        //--關於Utility訊息
        AboutBox frmAboutBox;

        //-----------------------( CAN bus Read & Write 狀態變數設定 )
        public uint CAN1_SendCnt = 0;  //--CAN-Port Write(送出)計數計數
        /// <summary>
        /// Send and receive counters are uint, so in the default unchecked context they wrap to 0
        /// after 4,294,967,295 frames.
        /// </summary>
        public uint CAN2_SendCnt = 0;  //--CAN-Port Write(送出)計數計數
        public uint CAN1_RecvCnt = 0;  //--CAN-Port Read(接收)計數
        public uint CAN2_RecvCnt = 0;  //--CAN-Port Read(接收)計數
        /// <summary>
        /// Row numbers count from 1, so the initial 0 means no row has been numbered yet on that
        /// port's table.
        /// </summary>
        public uint CAN1TxDGV_RowNo = 0; //--Port1-DGV-Tx-Data 列記號(從1起始記號)
        public uint CAN2TxDGV_RowNo = 0; //--Port2-DGV-Tx-Data 列記號(從1起始記號)
        public uint CAN1RxDGV_RowNo = 0; //--Port1-DGV-Rx-Data 列記號(從1起始記號)
        public uint CAN2RxDGV_RowNo = 0; //--Port2-DGV-Rx-Data 列記號(從1起始記號)
        /// <summary>
        /// These four tables are declared without initialisers, so they stay null until they are
        /// assigned.
        /// </summary>
        DataTable DataTable_CAN1TxDGV; //--輸出:訊息區(CAN1)
        DataTable DataTable_CAN2TxDGV; //--輸出:訊息區(CAN2)
        DataTable DataTable_CAN1RxDGV; //--輸入:訊息區(CAN1)
        DataTable DataTable_CAN2RxDGV; //--輸入:訊息區(CAN2)
        /// <summary>
        /// -1 is the "nothing selected" value; any code that indexes the send table with it must
        /// check for -1 first.
        /// </summary>
        public int CAN1TxDGV_SelectedRowNo = -1; //--Port1-DGV-Tx-Data 選取列(-1:未選取)
        public int CAN2TxDGV_SelectedRowNo = -1; //--Port2-DGV-Tx-Data 選取列(-1:未選取)
        /// <summary>
        /// Fixed-size arrays that always have MaxSuppCANTxCmdNum or MaxSuppCANRxCmdNum slots; until
        /// they are filled, each slot holds the element type's default value.
        /// </summary>
        public CANTxFrame[] CAN1TxFrame = new CANTxFrame[MaxSuppCANTxCmdNum];
        public CANTxFrame[] CAN2TxFrame = new CANTxFrame[MaxSuppCANTxCmdNum];
        public CANRxFrame[] CAN1RxFrame = new CANRxFrame[MaxSuppCANRxCmdNum]; //--Overwrite模式:每個ID一列
        public CANRxFrame[] CAN2RxFrame = new CANRxFrame[MaxSuppCANRxCmdNum];
        //--DLC碼(0~15)對應的資料位元組數
        public static readonly byte[] CANFD_DLC2DBN = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };

        //--[CAN-FD Port1','Port2]-收發處理程序宣告(Threads)
        Thread Thread_C1Rx_RTimeDataToDGV;  //--輸入訊息(CAN-1-Port-RX):DataGrideView刷新執行緒
        /// <summary>
        /// Both thread fields start null until a thread is created, and Dispose aborts them
        /// regardless.
        /// </summary>
        Thread Thread_C2Rx_RTimeDataToDGV;  //--輸入訊息(CAN-2-Port-RX):DataGrideView刷新執行緒
        /// <summary>
        /// The clear and pause flags are set on one side and checked by the port's receive worker,
        /// so the request and the action happen at different times.
        /// </summary>
        private bool ThreadFlag_C1Rx_ClearDGV = false; //--CAN1的Rx-DGV清除處理干預
        private bool ThreadFlag_C2Rx_ClearDGV = false; //--CAN2的Rx-DGV清除處理干預
        private bool ThreadFlag_C1Rx_RxPause = false;  //--CAN1的Rx-DGV-暫停/繼續Rx收取處理(送出端為除能狀態)
        private bool ThreadFlag_C2Rx_RxPause = false;  //--CAN2的Rx-DGV-暫停/繼續Rx收取處理(送出端為除能狀態)
        /// <summary>
        /// Starts true to match the scroll checkbox's intended initial state; if the checkbox
        /// default changes, this value should change with it.
        /// </summary>
        private bool ThreadFlag_C1Rx_Scrolling = true; //--CAN1的Rx-DGV自動捲動(與chkRecvMsg_P1_Scroll同步)
        private bool ThreadFlag_C2Rx_Scrolling = true; //--CAN2的Rx-DGV自動捲動(與chkRecvMsg_P2_Scroll同步)

        /// <summary>
        /// Send worker threads, one per port; Dispose aborts these together with the receive
        /// threads.
        /// </summary>
        Thread Thread_C1Tx_DGVDataToCAN;    //--進階傳送:定時週期觸發，以及其他注入條件
        Thread Thread_C2Tx_DGVDataToCAN;    //--進階傳送:定時週期觸發，以及其他注入條件 

        //--使用者操作模組時記錄檔(歷程)設定
        private bool RecordFlag_C1Rx = false; //--CAN1-Port存檔啟動旗標
        /// <summary>
        /// Recording for each port is controlled by its own flag, path and writer, so the two ports
        /// can log to separate files at the same time.
        /// </summary>
        private bool RecordFlag_C2Rx = false;  //--CAN2-Port存檔啟動旗標
        private string RecordFilePath_C1Rx = string.Empty;  //--CAN1-Port記錄檔存檔路徑
        private string RecordFilePath_C2Rx = string.Empty; //--CAN2-Port記錄檔存檔路徑
        /// <summary>
        /// Writers stay null until recording starts on that port.
        /// </summary>
        StreamWriter twDevice_P1;   //--CAN1-Port(模組用):存檔路徑串流
        StreamWriter twDevice_P2;   //--CAN2-Port(模組用):存檔路徑串流
        /// <summary>
        /// Counts the bytes written since recording started; the limit MaxRecordFileSize is
        /// 209,715,200 bytes, well inside uint's 4,294,967,295, so the count can reach the limit
        /// without overflowing.
        /// </summary>
        private uint RecordDataIdx_P1 = 0;  //--CAN1-Port:RecordData(Record按鈕啟動後)之byte長度
        private uint RecordDataIdx_P2 = 0;  //--CAN2-Port:RecordData(Record按鈕啟動後)之byte長度
                                           //------(儲存歷程檔案尺寸:超過MaxRecordFileSize(200MBytes)將會自動捲動存檔)

    }
}
