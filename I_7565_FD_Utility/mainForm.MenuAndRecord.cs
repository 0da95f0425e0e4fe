/*
 * Handles the main form's menu commands and per-port transmit and record buttons for a two-port
 * CAN FD device. A configuration file can fill the CAN1TxFrame and CAN2TxFrame arrays and their
 * grids, and a failed load puts both back as they were. The rows of the selected port's receive
 * table can be saved to a text file. The hardware-send buttons read and set the device's hardware
 * send mode, move the selected frame's Status between values 0 and 3, and rewrite that grid row. A
 * timer polls the module's firmware version and disconnects after repeated failures. The record
 * buttons open and close a time-stamped log file per port.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace I_7565_FD_Utility
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Delegate types for grid and button updates; every one takes the CAN port number as its
        /// first argument.
        /// </summary>
        public delegate void ClearCANRxDGVColumnCallback(byte CANPort);

        public delegate void ClearCANRxDGVRowCallback(byte CANPort);

        public delegate void ClearCANTxDGVColumnCallback(byte CANPort);

        public delegate void SetCANRxDGVInitializeCallback(byte CANPort, bool RealTimeMode,
            bool ScrollOverWriteMode);

        public delegate void SetCANTxDGVInitializeCallback(byte CANPort, bool RealTimeMode);

        public delegate void SetCANRxDGVDataSourceCallback(byte CANPort, object DataSource);

        public delegate void SetCANTxDGVDataSourceCallback(byte CANPort, object DataSource);

        public delegate void AddCANRxDGVRowsCallback(byte CANPort, object[] rowdata);

        public delegate void AddCANTxDGVRowsCallback(byte CANPort, object[] rowdata);

        public delegate void SetCANRxRecvCntCallback(byte CANPort, uint Cnt);

        public delegate void SetCANTxSendCntCallback(byte CANPort, uint Cnt);

        public delegate void SetCANRxDGVEnableCallback(byte CANPort, bool EnableMode);

        public delegate void SetCANRxDGVRowCountCallback(byte CANPort, int RowCount);

        public delegate void SetCANTxDGVRowCountCallback(byte CANPort, int RowCount);

        public delegate void SetCANRxDGVDisplayedCellCallback(byte CANPort);

        public delegate void SetCANRxDGVRefreshCallback(byte CANPort);

        public delegate void ModifyCANRxDGVRowsCallback(byte CANPort, int rowindex, object[] rowdata);

        public delegate void ModifyCANTxDGVRowsCallback(byte CANPort, int rowindex, object[] rowdata);

        public delegate void SetCANHWSendBtnTextCallback(byte CANPort, string str);

        public delegate void SetCANSendBtnTextCallback(byte CANPort, string str);

        /// <summary>
        /// Loads the transmit lists of both ports from an INI file chosen by the user, starting in
        /// the application folder with a default name of "config".
        /// </summary>
        private void tsploadConfiguration_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = App.app.Path;
            openFileDialog.FileName = "config";
            openFileDialog.Filter = "Configuration files (*.ini)|*.ini";
            // Nothing changes unless the dialog returns OK and the chosen file exists.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                if (File.Exists(fileName))
                {
                    // Both tables are cleared before the file is even checked, so their frames and
                    // rows are kept here and put back by the catch below when the file is rejected.
                    CANTxFrame[] oldFrames1 = (CANTxFrame[])CAN1TxFrame.Clone();
                    CANTxFrame[] oldFrames2 = (CANTxFrame[])CAN2TxFrame.Clone();
                    DataGridViewRow[] oldRows1 = new DataGridViewRow[dgvSendMsg_P1.Rows.Count];
                    DataGridViewRow[] oldRows2 = new DataGridViewRow[dgvSendMsg_P2.Rows.Count];
                    dgvSendMsg_P1.Rows.CopyTo(oldRows1, 0);
                    dgvSendMsg_P2.Rows.CopyTo(oldRows2, 0);
                    btnSendMsg_P1_DelTable_Click(null, null);
                    btnSendMsg_P2_DelTable_Click(null, null);
                    // Each ReadString call below passes null as its default, and a value is
                    // applied only when it is non-null. A key missing from the file leaves that
                    // frame field as it was after the tables were cleared.
                    IniFiles iniFiles = new IniFiles(fileName);
                    try
                    {
                        string Section = "";
                        string Key = "";
                        string Val = "";
                        uint NumberOfTx = 0u;
                        Section = "ModuleName";
                        Key = "Name";
                        Val = iniFiles.ReadString(Section, Key, null);
                        // The ModuleName/Name value must equal Global.DeviceName exactly. A file
                        // for another module, or one without this key, throws before any frame is
                        // touched and goes to the catch, which restores the old lists.
                        if (Val != Global.DeviceName)
                        {
                            throw new Exception(string.Format("Illegal configuration file"));
                        }
                        // With no CAN1_TxNum section, NumberOfTx stays 0 and port 1 ends up empty;
                        // the load then goes on to port 2.
                        NumberOfTx = 0u;
                        Section = "CAN1_TxNum";
                        Key = "TxNum";
                        Val = iniFiles.ReadString(Section, Key, null);
                        if (Val != null)
                        {
                            // TxNum is parsed as a 16-bit value, so a count above 65535 or
                            // non-numeric text throws. It lands in the catch below, which puts
                            // both lists back.
                            NumberOfTx = Convert.ToUInt16(Val);
                        }
                        // Frame i is read from section "CAN1_Tx" + i, so the sections are
                        // CAN1_Tx0, CAN1_Tx1, and so on. A count larger than CAN1TxFrame throws on
                        // the first index past its end, and that lands in the same catch.
                        for (int i = 0; i < NumberOfTx; i++)
                        {
                            Section = "CAN1_Tx" + Convert.ToString(i);
                            Key = "MODE";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                // Convert.ToByte throws for text that is not a whole number or is
                                // above 255, so a single bad MODE, RTR, FDF or DLC value aborts
                                // the whole load.
                                CAN1TxFrame[i].MODE = Convert.ToByte(Val);
                            }
                            Key = "ID";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN1TxFrame[i].ID = Convert.ToUInt32(Val);
                            }
                            Key = "RTR";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN1TxFrame[i].RTR = Convert.ToByte(Val);
                            }
                            Key = "FDF";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN1TxFrame[i].FDF = Convert.ToByte(Val);
                            }
                            Key = "DLC";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN1TxFrame[i].DLC = Convert.ToByte(Val);
                            }
                            Key = "strDLC";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                // strDLC and strDATA are kept as text and shown in the grid as
                                // they are. The DATA bytes come separately from the D0..D63 keys
                                // below, and the two are not compared.
                                CAN1TxFrame[i].strDLC = Val;
                            }
                            Key = "Data";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN1TxFrame[i].strDATA = Val;
                            }
                            // Reads up to 64 payload bytes from keys D0 to D63. Any key that is
                            // absent leaves the byte at that position unchanged.
                            for (int j = 0; j < 64; j++)
                            {
                                Key = string.Format("D{0}", j);
                                Val = iniFiles.ReadString(Section, Key, null);
                                if (Val != null)
                                {
                                    CAN1TxFrame[i].DATA[j] = Convert.ToByte(Val);
                                }
                            }
                            Key = "TIMER";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN1TxFrame[i].Timer = Convert.ToDouble(Val);
                            }
                            string strID;
                            // MODE 0 shows the ID with at least 3 hex digits and any other MODE
                            // with at least 8. For example, ID 291 shows as "123" in mode 0 and
                            // "00000123" otherwise.
                            if (CAN1TxFrame[i].MODE == 0)
                            {
                                strID = string.Format("{0:X3}", CAN1TxFrame[i].ID);
                            }
                            else
                            {
                                strID = string.Format("{0:X8}", CAN1TxFrame[i].ID);
                            }
                            // The grid row has nine cells: index, MODE, ID text, RTR, FDF, DLC
                            // text, data text, timer text and a status that always starts as NONE.
                            AddCANTxGrid_RowData(1, new object[9]
                            {
                                Convert.ToUInt32(i),
                                CAN1TxFrame[i].MODE,
                                strID,
                                CAN1TxFrame[i].RTR,
                                CAN1TxFrame[i].FDF,
                                CAN1TxFrame[i].strDLC,
                                CAN1TxFrame[i].strDATA,
                                Convert.ToString(CAN1TxFrame[i].Timer),
                                Convert.ToString(CANTxStatus.NONE)
                            });
                        }
                        // Port 2 uses the same layout under the CAN2_ prefix and is read only
                        // after port 1 has finished without error.
                        NumberOfTx = 0u;
                        Section = "CAN2_TxNum";
                        Key = "TxNum";
                        Val = iniFiles.ReadString(Section, Key, null);
                        if (Val != null)
                        {
                            NumberOfTx = Convert.ToUInt16(Val);
                        }
                        for (int k = 0; k < NumberOfTx; k++)
                        {
                            Section = "CAN2_Tx" + Convert.ToString(k);
                            Key = "MODE";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].MODE = Convert.ToByte(Val);
                            }
                            Key = "ID";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].ID = Convert.ToUInt32(Val);
                            }
                            Key = "RTR";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].RTR = Convert.ToByte(Val);
                            }
                            Key = "FDF";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].FDF = Convert.ToByte(Val);
                            }
                            Key = "DLC";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].DLC = Convert.ToByte(Val);
                            }
                            Key = "strDLC";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].strDLC = Val;
                            }
                            Key = "Data";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].strDATA = Val;
                            }
                            for (int l = 0; l < 64; l++)
                            {
                                Key = string.Format("D{0}", l);
                                Val = iniFiles.ReadString(Section, Key, null);
                                if (Val != null)
                                {
                                    CAN2TxFrame[k].DATA[l] = Convert.ToByte(Val);
                                }
                            }
                            Key = "TIMER";
                            Val = iniFiles.ReadString(Section, Key, null);
                            if (Val != null)
                            {
                                CAN2TxFrame[k].Timer = Convert.ToDouble(Val);
                            }
                            string strID;
                            if (CAN2TxFrame[k].MODE == 0)
                            {
                                strID = string.Format("{0:X3}", CAN2TxFrame[k].ID);
                            }
                            else
                            {
                                strID = string.Format("{0:X8}", CAN2TxFrame[k].ID);
                            }
                            AddCANTxGrid_RowData(2, new object[9]
                            {
                                Convert.ToUInt32(k),
                                CAN2TxFrame[k].MODE,
                                strID,
                                CAN2TxFrame[k].RTR,
                                CAN2TxFrame[k].FDF,
                                CAN2TxFrame[k].strDLC,
                                CAN2TxFrame[k].strDATA,
                                Convert.ToString(CAN2TxFrame[k].Timer),
                                Convert.ToString(CANTxStatus.NONE)
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // One bad value stops the whole load at that point, and both lists go back
                        // to what they held before it.
                        btnSendMsg_P1_DelTable_Click(null, null);
                        // The tables are cleared again so that rows added before the failure are
                        // dropped. Then the saved frames are copied back and the saved rows are
                        // re-added.
                        btnSendMsg_P2_DelTable_Click(null, null);
                        Array.Copy(oldFrames1, CAN1TxFrame, oldFrames1.Length);
                        Array.Copy(oldFrames2, CAN2TxFrame, oldFrames2.Length);
                        dgvSendMsg_P1.Rows.AddRange(oldRows1);
                        dgvSendMsg_P2.Rows.AddRange(oldRows2);
                        // The row counters are set back to the number of restored rows, so the
                        // next added row continues the old numbering.
                        CAN1TxDGV_RowNo = (uint)oldRows1.Length;
                        CAN2TxDGV_RowNo = (uint)oldRows2.Length;
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    iniFiles = null;
                }
            }
        }

        /// <summary>
        /// Writes the received-frame table of the port whose tab is selected to a text file. It
        /// does nothing unless at least one port is enabled.
        /// </summary>
        private void tspsaveReceivedData_Click(object sender, EventArgs e)
        {
            if (PortEnable_P1 || PortEnable_P2)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = App.app.Path;
                saveFileDialog.FileName = "data";
                saveFileDialog.Filter = "Text Files (*.txt)|*.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    // Adds ".txt" unless the name already ends with it in exactly that case. "log"
                    // becomes "log.txt", and "a.TXT" becomes "a.TXT.txt" because the comparison is
                    // case-sensitive. Names of four characters or fewer always get the extension.
                    if (fileName != "")
                    {
                        if (fileName.Length > 4)
                        {
                            if (fileName.Substring(fileName.Length - 4) != ".txt")
                            {
                                fileName += ".txt";
                            }
                        }
                        else
                        {
                            fileName += ".txt";
                        }

                        // A new StreamWriter on a path creates the file or overwrites an existing
                        // one.
                        TextWriter textWriter = new StreamWriter(fileName);
                        // Each output line, the header included, is wrapped in double quotes.
                        textWriter.WriteLine(
                            "\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"");
                        string line;
                        // Tab index 0 selects the port 1 table; any other index selects port 2.
                        if (tabCtl_CANPort.SelectedIndex == 0)
                        {
                            for (int i = 0; i < DataTable_CAN1RxDGV.Rows.Count; i++)
                            {
                                // The fields are right-aligned to fixed widths, for example the
                                // number in 7 characters and the timestamp in 16. Column 7
                                // (timestamp) is written before column 6 (data), so the order in
                                // the file differs from the table's column order.
                                line = string.Format(
                                    "\"{0,7}    {1,1}    {2,8}   {3,1}    {4,1}   {5,2}  {6,16}  {7}\"",
                                    DataTable_CAN1RxDGV.Rows[i][0], DataTable_CAN1RxDGV.Rows[i][1],
                                    DataTable_CAN1RxDGV.Rows[i][2], DataTable_CAN1RxDGV.Rows[i][3],
                                    DataTable_CAN1RxDGV.Rows[i][4], DataTable_CAN1RxDGV.Rows[i][5],
                                    DataTable_CAN1RxDGV.Rows[i][7], DataTable_CAN1RxDGV.Rows[i][6]);
                                textWriter.WriteLine(line);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < DataTable_CAN2RxDGV.Rows.Count; j++)
                            {
                                line = string.Format(
                                    "\"{0,7}    {1,1}    {2,8}   {3,1}    {4,1}   {5,2}  {6,16}  {7}\"",
                                    DataTable_CAN2RxDGV.Rows[j][0], DataTable_CAN2RxDGV.Rows[j][1],
                                    DataTable_CAN2RxDGV.Rows[j][2], DataTable_CAN2RxDGV.Rows[j][3],
                                    DataTable_CAN2RxDGV.Rows[j][4], DataTable_CAN2RxDGV.Rows[j][5],
                                    DataTable_CAN2RxDGV.Rows[j][7], DataTable_CAN2RxDGV.Rows[j][6]);
                                textWriter.WriteLine(line);
                            }
                        }

                        // The file ends with one empty line, matching the footer written when a
                        // recording stops.
                        textWriter.WriteLine("");
                        textWriter.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the module settings as a modal dialog owned by this form; the handler waits until
        /// it closes.
        /// </summary>
        private void tspModuleConfig_Click(object sender, EventArgs e)
        {
            frmModuleConfig = new frmModuleConfig();
            frmModuleConfig.Owner = this;
            frmModuleConfig.ShowDialog();
        }

        private void tspAbout_Click(object sender, EventArgs e)
        {
            frmAboutBox = new AboutBox();
            frmAboutBox.Owner = this;
            frmAboutBox.ShowDialog();
        }

        /// <summary>
        /// Disposing the main form closes it.
        /// </summary>
        private void tspExit_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Lets through only backspace and the digits 0 to 9 typed in the count box; every other
        /// key is marked handled and dropped.
        /// </summary>
        private void txtHWSendCnt_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar != '\b')
            {
                if (keyChar < '0' || keyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// PadLeft(1, '0') changes only empty text, which becomes "0"; "5" stays "5". This keeps
        /// Convert.ToUInt32 in the hardware-send handler from receiving an empty string once focus
        /// has left the box. It acts on whichever TextBox raised the event.
        /// </summary>
        private void txtHWSendCnt_P1_Leave(object sender, EventArgs e)
        {
            ((TextBox) sender).Text = ((TextBox) sender).Text.PadLeft(1, '0');
        }

        /// <summary>
        /// Starts or stops hardware sending of the selected port 1 frame, depending on that frame's
        /// Status, and then redraws its grid row.
        /// </summary>
        private void btnSendMsg_P1_HWSend_Click(object sender, EventArgs e)
        {
            // A negative selected row number means no row is selected, and the handler does
            // nothing.
            int rowNo = CAN1TxDGV_SelectedRowNo;
            if (rowNo >= 0)
            {
                byte hwSendMode = 0;
                // Reads port 1's current hardware send mode. A nonzero return means the call
                // failed, and the handler leaves the frame and grid unchanged.
                int ret = CAN_FD_Net.CAN_FD.CANFD_GetCANHWSendMode(CANFD_DEVID, 1, ref hwSendMode);
                if (ret != 0)
                {
                    return;
                }

                string strStatus;
                // A frame with a positive timer follows the start/stop state machine below. A
                // frame with no timer is marked as sending once (HWSendCnt = 1, Status 2) without
                // checking the hardware mode.
                if (CAN1TxFrame[rowNo].Timer > 0.0)
                {
                    uint sendCnt;
                    // When the count box is unchecked the count is 0, so a stopped timed frame
                    // will not start. Text above the uint range makes Convert.ToUInt32 throw.
                    if (chkHWSendCnt_P1.Checked)
                    {
                        sendCnt = Convert.ToUInt32(txtHWSendCnt_P1.Text);
                    }
                    else
                    {
                        sendCnt = 0u;
                    }

                    // Status 0 and 1 can start sending, but only if the device reports mode 0 and
                    // the count is above 0. Otherwise the row just shows NONE. On start the
                    // buttons read HWStop and Send, and the frame stores the count and moves to
                    // Status 2.
                    switch (CAN1TxFrame[rowNo].Status)
                    {
                        case 0:
                        case 1:
                            if (hwSendMode == 0 && sendCnt > 0u)
                            {
                                strStatus = Convert.ToString(CANTxStatus.HWSending);
                                SetCANTx_HWSendBtnText(1, "HWStop");
                                SetCANTx_SendBtnText(1, "Send");
                                CAN1TxFrame[rowNo].HWSendCnt = sendCnt;
                                CAN1TxFrame[rowNo].Status = 2;
                            }
                            else
                            {
                                strStatus = Convert.ToString(CANTxStatus.NONE);
                            }

                            break;
                        case 2:
                        case 3:
                            // Status 2 and 3 try to stop by setting the hardware send mode to 0.
                            // On success the frame returns to Status 0.
                            ret = CAN_FD_Net.CAN_FD.CANFD_SetCANHWSendMode(CANFD_DEVID, 1, 0);
                            if (ret == 0)
                            {
                                strStatus = Convert.ToString(CANTxStatus.NONE);
                                SetCANTx_HWSendBtnText(1, "HWSend");
                                CAN1TxFrame[rowNo].Status = 0;
                            }
                            else if (CAN1TxFrame[rowNo].Status == 2)
                            {
                                strStatus = Convert.ToString(CANTxStatus.HWSendStart);
                            }
                            else
                            {
                                strStatus = Convert.ToString(CANTxStatus.HWSending);
                            }

                            break;
                        // Any Status outside 0 to 3 is reset to 0, and the button returns to
                        // HWSend.
                        default:
                            strStatus = Convert.ToString(CANTxStatus.NONE);
                            SetCANTx_HWSendBtnText(1, "HWSend");
                            CAN1TxFrame[rowNo].Status = 0;
                            break;
                    }
                }
                else
                {
                    strStatus = Convert.ToString(CANTxStatus.HWSending);
                    SetCANTx_HWSendBtnText(1, "HWStop");
                    CAN1TxFrame[rowNo].HWSendCnt = 1u;
                    CAN1TxFrame[rowNo].Status = 2;
                }

                string strID;
                if (CAN1TxFrame[rowNo].MODE == 0)
                {
                    strID = string.Format("{0:X3}", CAN1TxFrame[rowNo].ID);
                }
                else
                {
                    strID = string.Format("{0:X8}", CAN1TxFrame[rowNo].ID);
                }

                // Rewrites all nine cells of the selected row so the status text and the frame
                // fields stay matched.
                ModifyCANTxGrid_RowData(1, rowNo, new object[9]
                {
                    Convert.ToUInt32(rowNo),
                    CAN1TxFrame[rowNo].MODE,
                    strID,
                    CAN1TxFrame[rowNo].RTR,
                    CAN1TxFrame[rowNo].FDF,
                    CAN1TxFrame[rowNo].strDLC,
                    CAN1TxFrame[rowNo].strDATA,
                    Convert.ToString(CAN1TxFrame[rowNo].Timer),
                    strStatus
                });
            }
        }

        /// <summary>
        /// Same logic as the port 1 handler, using port 2's selected row, frames, count box and
        /// device port number 2.
        /// </summary>
        private void btnSendMsg_P2_HWSend_Click(object sender, EventArgs e)
        {
            int rowNo = CAN2TxDGV_SelectedRowNo;
            if (rowNo >= 0)
            {
                byte hwSendMode = 0;
                // A failed read of port 2's hardware send mode leaves everything unchanged.
                int ret = CAN_FD_Net.CAN_FD.CANFD_GetCANHWSendMode(CANFD_DEVID, 2, ref hwSendMode);
                if (ret != 0)
                {
                    return;
                }

                string strStatus;
                if (CAN2TxFrame[rowNo].Timer > 0.0)
                {
                    uint sendCnt;
                    if (chkHWSendCnt_P2.Checked)
                    {
                        sendCnt = Convert.ToUInt32(txtHWSendCnt_P2.Text);
                    }
                    else
                    {
                        sendCnt = 0u;
                    }

                    switch (CAN2TxFrame[rowNo].Status)
                    {
                        case 0:
                        case 1:
                            if (hwSendMode == 0 && sendCnt > 0u)
                            {
                                strStatus = Convert.ToString(CANTxStatus.HWSending);
                                SetCANTx_HWSendBtnText(2, "HWStop");
                                SetCANTx_SendBtnText(2, "Send");
                                CAN2TxFrame[rowNo].HWSendCnt = sendCnt;
                                CAN2TxFrame[rowNo].Status = 2;
                            }
                            else
                            {
                                strStatus = Convert.ToString(CANTxStatus.NONE);
                            }

                            break;
                        case 2:
                        case 3:
                            // Stops port 2 by setting its hardware send mode to 0. A failed call
                            // keeps the frame's Status so another click can retry.
                            ret = CAN_FD_Net.CAN_FD.CANFD_SetCANHWSendMode(CANFD_DEVID, 2, 0);
                            if (ret == 0)
                            {
                                strStatus = Convert.ToString(CANTxStatus.NONE);
                                SetCANTx_HWSendBtnText(2, "HWSend");
                                CAN2TxFrame[rowNo].Status = 0;
                            }
                            else if (CAN2TxFrame[rowNo].Status == 2)
                            {
                                strStatus = Convert.ToString(CANTxStatus.HWSendStart);
                            }
                            else
                            {
                                strStatus = Convert.ToString(CANTxStatus.HWSending);
                            }

                            break;
                        default:
                            strStatus = Convert.ToString(CANTxStatus.NONE);
                            SetCANTx_HWSendBtnText(2, "HWSend");
                            CAN2TxFrame[rowNo].Status = 0;
                            break;
                    }
                }
                else
                {
                    // A port 2 frame with no timer is marked as a single hardware send in the same
                    // way as on port 1.
                    strStatus = Convert.ToString(CANTxStatus.HWSending);
                    SetCANTx_HWSendBtnText(2, "HWStop");
                    CAN2TxFrame[rowNo].HWSendCnt = 1u;
                    CAN2TxFrame[rowNo].Status = 2;
                }

                string strID;
                if (CAN2TxFrame[rowNo].MODE == 0)
                {
                    strID = string.Format("{0:X3}", CAN2TxFrame[rowNo].ID);
                }
                else
                {
                    strID = string.Format("{0:X8}", CAN2TxFrame[rowNo].ID);
                }

                ModifyCANTxGrid_RowData(2, rowNo, new object[9]
                {
                    Convert.ToUInt32(rowNo),
                    CAN2TxFrame[rowNo].MODE,
                    strID,
                    CAN2TxFrame[rowNo].RTR,
                    CAN2TxFrame[rowNo].FDF,
                    CAN2TxFrame[rowNo].strDLC,
                    CAN2TxFrame[rowNo].strDATA,
                    Convert.ToString(CAN2TxFrame[rowNo].Timer),
                    strStatus
                });
            }
        }

        // Talk to I_7565_FD module
        private void tmrModuleAlive_Tick(object sender, EventArgs e)
        {
            ushort fwVer = 0;
            int ret;
            // Each tick with a device open reads the firmware version only as a liveness check.
            // ModuleAliveCnt counts consecutive failed calls and goes back to 0 on any success.
            if (SelectedDeviceOpen)
            {
                ret = CAN_FD_Net.CAN_FD.CANFD_GetFwVer(CANFD_DEVID, ref fwVer);
                if (ret != 0)
                {
                    ModuleAliveCnt++;
                }
                else
                {
                    ModuleAliveCnt = 0;
                }

                // The third consecutive failure (count 3) triggers a disconnect. A pattern of
                // fail, fail, success, fail never reaches it. The timer is disabled first so it
                // cannot fire again while the message box is open.
                if (ModuleAliveCnt > 2)
                {
                    tmrModuleAlive.Enabled = false;
                    tspDisconnect_Click(null, null);
                    MessageBox.Show("Fail to connect with module.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Toggles recording of port 1 received data. When idle, it opens a file named "CAN1_" plus
        /// a 14-digit local time stamp and ".txt", resets the record index to 0 and writes the same
        /// header used by the save command.
        /// </summary>
        private void btnRecordData_P1_Click(object sender, EventArgs e)
        {
            if (!RecordFlag_C1Rx)
            {
                // App.app.Path is joined by plain string concatenation, so the file lands inside
                // that folder only if the path ends with a separator. Two starts within the same
                // second produce the same name, and the second overwrites the first.
                RecordFilePath_C1Rx = App.app.Path + "CAN1_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                RecordDataIdx_P1 = 0u;
                twDevice_P1 = new StreamWriter(RecordFilePath_C1Rx);
                twDevice_P1.WriteLine("\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"");
                // The flag is set only after the writer has opened. If StreamWriter throws,
                // recording stays off.
                RecordFlag_C1Rx = true;
                btnRecordData_P1.Text = "Stop Record";
                return;
            }

            // Stopping clears the path and the flag, then writes the closing empty line and closes
            // the writer. The null check lets a stop run even when no writer exists.
            RecordFilePath_C1Rx = null;
            RecordFlag_C1Rx = false;
            if (twDevice_P1 != null)
            {
                twDevice_P1.WriteLine("");
                twDevice_P1.Close();
                twDevice_P1 = null;
            }

            btnRecordData_P1.Text = "Start Record";
        }

        /// <summary>
        /// Port 2 recording works in the same way, with the "CAN2_" prefix and its own writer, flag
        /// and index.
        /// </summary>
        private void btnRecordData_P2_Click(object sender, EventArgs e)
        {
            if (!RecordFlag_C2Rx)
            {
                RecordFilePath_C2Rx = App.app.Path + "CAN2_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                RecordDataIdx_P2 = 0u;
                twDevice_P2 = new StreamWriter(RecordFilePath_C2Rx);
                twDevice_P2.WriteLine("\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"");
                RecordFlag_C2Rx = true;
                btnRecordData_P2.Text = "Stop Record";
                return;
            }

            RecordFilePath_C2Rx = null;
            RecordFlag_C2Rx = false;
            if (twDevice_P2 != null)
            {
                twDevice_P2.WriteLine("");
                twDevice_P2.Close();
                twDevice_P2 = null;
            }

            btnRecordData_P2.Text = "Start Record";
        }

        /// <summary>
        /// Switches the interface to the language code "EN" by calling ChangeLanguage and then
        /// LanguageInit in that order. It runs on mouse release rather than on Click.
        /// </summary>
        private void tspLanguage_EN_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("EN");
            LanguageInit("EN");
        }

        /// <summary>
        /// Same two calls in the same order, with the code "TC".
        /// </summary>
        private void tspLanguage_TC_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("TC");
            LanguageInit("TC");
        }

        /// <summary>
        /// Same two calls in the same order, with the code "SC".
        /// </summary>
        private void tspLanguage_SC_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("SC");
            LanguageInit("SC");
        }
    }
}
