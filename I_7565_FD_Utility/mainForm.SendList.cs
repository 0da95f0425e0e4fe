/*
 * Handles the transmit-list buttons for the two CAN ports, the receive-display mode switches, and
 * saving both transmit lists to an .ini file. Each port keeps an array of CANTxFrame slots
 * (CAN1TxFrame, CAN2TxFrame) whose first RowNo entries match the rows of its grid one to one. It
 * also keeps a selected-row index that is -1 when nothing is selected. Each handler edits the
 * array first and then rewrites the matching grid row through AddCANTxGrid_RowData or
 * ModifyCANTxGrid_RowData, so the two stay in step. A frame's Status is the switch the Send
 * buttons toggle: 0 is shown as NONE, 1 as Sending, and 2 or 3 make the Send button also put the
 * port's hardware send mode back to 0.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;
using System.Timers;
using System.IO;

using CAN_FD_Net;


namespace I_7565_FD_Utility
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Appends a new transmit row for port 2 in slot CAN2TxDGV_RowNo, built from the port 2
        /// edit controls, then adds the matching grid row.
        /// </summary>
        private void btnSendMsg_P2_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // When the table already holds MaxSuppCANTxCmdNum rows, the click does nothing and
                // shows no message.
                if (CAN2TxDGV_RowNo < MaxSuppCANTxCmdNum)
                {
                    // The fields are written one by one straight into the slot. If a later parse
                    // throws, the fields already assigned stay changed, while no grid row is
                    // added.
                    CAN2TxFrame[CAN2TxDGV_RowNo].MODE = (byte)(cboSendMsg_P2_Mode.SelectedIndex);
                    // The ID box is read as hexadecimal, so "7FF" gives 2047; text that isn't hex
                    // throws and ends up in the error box below.
                    CAN2TxFrame[CAN2TxDGV_RowNo].ID = Convert.ToUInt32(txtSendMsg_P2_ID.Text, 16);
                    CAN2TxFrame[CAN2TxDGV_RowNo].RTR = (byte)(cboSendMsg_P2_RTR.SelectedIndex);
                    CAN2TxFrame[CAN2TxDGV_RowNo].FDF = (byte)(cboSendMsg_P2_FDF.SelectedIndex);
                    CAN2TxFrame[CAN2TxDGV_RowNo].DLC = (byte)(cboSendMsg_P2_DLC.SelectedIndex);
                    CAN2TxFrame[CAN2TxDGV_RowNo].strDLC = cboSendMsg_P2_DLC.Text;

                    // Bytes are typed as hex pairs joined by '-'. Only the first 64 pieces are
                    // used and any extra are ignored; a piece that doesn't parse as hex throws.
                    string[] strdata = txtSendMsg_P2_Data.Text.Split('-');
                    int data_length = (strdata.Length > 64 ? 64 : strdata.Length);

                    CAN2TxFrame[CAN2TxDGV_RowNo].strDATA = "";
                    for (int i = 0; i < data_length; i++)
                    {
                        CAN2TxFrame[CAN2TxDGV_RowNo].DATA[i] = Convert.ToByte(strdata[i], 16);
                    }
                    // Zeroes every byte after the typed ones, so a shorter entry doesn't keep
                    // bytes left in this slot by an earlier frame.
                    Array.Clear(CAN2TxFrame[CAN2TxDGV_RowNo].DATA, data_length, 64 - data_length);
                    // The DLC combo's text, not its index, sets how many bytes are shown. With
                    // data "11-22-33" and strDLC "8", DATA starts 11 22 33 00 00 00 00 00 and
                    // strDATA is "11-22-33-00-00-00-00-00".
                    CAN2TxFrame[CAN2TxDGV_RowNo].strDATA = BitConverter.ToString(CAN2TxFrame[CAN2TxDGV_RowNo].DATA, 0, Convert.ToInt32(CAN2TxFrame[CAN2TxDGV_RowNo].strDLC));

                    CAN2TxFrame[CAN2TxDGV_RowNo].Timer = Convert.ToDouble(txtSendMsg_P2_Timer.Text);
                    // A nonzero period below 0.1 is raised to 0.1, and this includes negative
                    // input. For example, 0.05 becomes 0.1, 0 stays 0 and 0.5 is kept.
                    if ((CAN2TxFrame[CAN2TxDGV_RowNo].Timer != 0) && (CAN2TxFrame[CAN2TxDGV_RowNo].Timer < 0.1))
                    {
                        CAN2TxFrame[CAN2TxDGV_RowNo].Timer = 0.1;
                    }

                    // A new row starts idle (Status 0), which matches the NONE status written into
                    // its grid row.
                    CAN2TxFrame[CAN2TxDGV_RowNo].Status = 0;

                    string strID;
                    // Standard frames (MODE 0) show the ID as three hex digits, and every other
                    // mode shows eight. For example, ID 0x12 appears as "012" or "00000012".
                    if (CAN2TxFrame[CAN2TxDGV_RowNo].MODE == 0)
                    {
                        strID = string.Format("{0:X3}", CAN2TxFrame[CAN2TxDGV_RowNo].ID);
                    }
                    else
                    {
                        strID = string.Format("{0:X8}", CAN2TxFrame[CAN2TxDGV_RowNo].ID);
                    }

                    // The values follow the grid's column order: index, mode, ID text, RTR, FDF,
                    // DLC text, data text, period and status text.
                    Object[] objData = new Object[]
                    {   
                        Convert.ToUInt32(CAN2TxDGV_RowNo), 
                        CAN2TxFrame[CAN2TxDGV_RowNo].MODE,
                        strID,
                        CAN2TxFrame[CAN2TxDGV_RowNo].RTR,
                        CAN2TxFrame[CAN2TxDGV_RowNo].FDF,
                        CAN2TxFrame[CAN2TxDGV_RowNo].strDLC,
                        CAN2TxFrame[CAN2TxDGV_RowNo].strDATA,
                        Convert.ToString(CAN2TxFrame[CAN2TxDGV_RowNo].Timer),
                        Convert.ToString(CANTxStatus.NONE),
                    };
                    AddCANTxGrid_RowData(2, objData);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Once the first row has been added, it becomes the selected row, so Modify, Delete
            // and Send act on it without a click in the grid.
            if (dgvSendMsg_P2.RowCount == 1)
            {
                CAN2TxDGV_SelectedRowNo = 0;
            }
        }

        /// <summary>
        /// Overwrites the selected port 1 frame with the edit controls' values and rewrites its
        /// grid row in place. The parsing, clamping and formatting are the same as for adding a
        /// row.
        /// </summary>
        private void btnSendMsg_P1_Modify_Click(object sender, EventArgs e)
        {
            int i = CAN1TxDGV_SelectedRowNo;

            try
            {
                // A selection of -1 means there are no rows, and then nothing changes.
                if (i >= 0)
                {
                    CAN1TxFrame[i].MODE = (byte)(cboSendMsg_P1_Mode.SelectedIndex);
                    CAN1TxFrame[i].ID = Convert.ToUInt32(txtSendMsg_P1_ID.Text, 16);
                    CAN1TxFrame[i].RTR = (byte)(cboSendMsg_P1_RTR.SelectedIndex);
                    CAN1TxFrame[i].FDF = (byte)(cboSendMsg_P1_FDF.SelectedIndex);
                    CAN1TxFrame[i].DLC = (byte)(cboSendMsg_P1_DLC.SelectedIndex);
                    CAN1TxFrame[i].strDLC = cboSendMsg_P1_DLC.Text;

                    string[] strdata = txtSendMsg_P1_Data.Text.Split('-');
                    int data_length = (strdata.Length > 64 ? 64 : strdata.Length);

                    CAN1TxFrame[i].strDATA = "";
                    for (int j = 0; j < data_length; j++)
                    {
                        CAN1TxFrame[i].DATA[j] = Convert.ToByte(strdata[j], 16);
                    }
                    // Clears the bytes past the newly typed ones, so a shorter edit doesn't keep
                    // the tail of the old data.
                    Array.Clear(CAN1TxFrame[i].DATA, data_length, 64 - data_length);
                    CAN1TxFrame[i].strDATA = BitConverter.ToString(CAN1TxFrame[i].DATA, 0, Convert.ToInt32(CAN1TxFrame[i].strDLC));

                    CAN1TxFrame[i].Timer = Convert.ToDouble(txtSendMsg_P1_Timer.Text);
                    if ((CAN1TxFrame[i].Timer != 0) && (CAN1TxFrame[i].Timer < 0.1))
                    {
                        CAN1TxFrame[i].Timer = 0.1;
                    }

                    // Any edit stops the row: Status goes back to 0 and the grid shows NONE, even
                    // if the row was sending before.
                    CAN1TxFrame[i].Status = 0;

                    string strID;
                    if (CAN1TxFrame[i].MODE == 0)
                    {
                        strID = string.Format("{0:X3}", CAN1TxFrame[i].ID);
                    }
                    else
                    {
                        strID = string.Format("{0:X8}", CAN1TxFrame[i].ID);
                    }

                    Object[] objData = new Object[]
                    {   
                        Convert.ToUInt32(i), 
                        CAN1TxFrame[i].MODE,
                        strID,
                        CAN1TxFrame[i].RTR,
                        CAN1TxFrame[i].FDF,
                        CAN1TxFrame[i].strDLC,
                        CAN1TxFrame[i].strDATA,
                        Convert.ToString(CAN1TxFrame[i].Timer),
                        Convert.ToString(CANTxStatus.NONE),
                    };
                    // The grid row keeps its position i, and only its cell values are replaced.
                    ModifyCANTxGrid_RowData(1, i, objData);

                    // Status was set to 0 just above, so this restores the port's button label to
                    // "Send".
                    switch (CAN1TxFrame[i].Status)
                    {
                        case 0:
                            SetCANTx_SendBtnText(1, "Send");
                            break;
                        case 1:
                            SetCANTx_SendBtnText(1, "Pause");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Port 2 counterpart of the port 1 Modify handler: it rewrites the selected port 2 frame
        /// and its grid row, and resets its Status to 0.
        /// </summary>
        private void btnSendMsg_P2_Modify_Click(object sender, EventArgs e)
        {
            int i = CAN2TxDGV_SelectedRowNo;

            try
            {
                if (i >= 0)
                {
                    CAN2TxFrame[i].MODE = (byte)(cboSendMsg_P2_Mode.SelectedIndex);
                    CAN2TxFrame[i].ID = Convert.ToUInt32(txtSendMsg_P2_ID.Text, 16);
                    CAN2TxFrame[i].RTR = (byte)(cboSendMsg_P2_RTR.SelectedIndex);
                    CAN2TxFrame[i].FDF = (byte)(cboSendMsg_P2_FDF.SelectedIndex);
                    CAN2TxFrame[i].DLC = (byte)(cboSendMsg_P2_DLC.SelectedIndex);
                    CAN2TxFrame[i].strDLC = cboSendMsg_P2_DLC.Text;

                    string[] strdata = txtSendMsg_P2_Data.Text.Split('-');
                    int data_length = (strdata.Length > 64 ? 64 : strdata.Length);

                    CAN2TxFrame[i].strDATA = "";
                    for (int j = 0; j < data_length; j++)
                    {
                        CAN2TxFrame[i].DATA[j] = Convert.ToByte(strdata[j], 16);
                    }
                    Array.Clear(CAN2TxFrame[i].DATA, data_length, 64 - data_length);
                    CAN2TxFrame[i].strDATA = BitConverter.ToString(CAN2TxFrame[i].DATA, 0, Convert.ToInt32(CAN2TxFrame[i].strDLC));

                    CAN2TxFrame[i].Timer = Convert.ToDouble(txtSendMsg_P2_Timer.Text);
                    if ((CAN2TxFrame[i].Timer != 0) && (CAN2TxFrame[i].Timer < 0.1))
                    {
                        CAN2TxFrame[i].Timer = 0.1;
                    }

                    CAN2TxFrame[i].Status = 0;

                    string strID;
                    if (CAN2TxFrame[i].MODE == 0)
                    {
                        strID = string.Format("{0:X3}", CAN2TxFrame[i].ID);
                    }
                    else
                    {
                        strID = string.Format("{0:X8}", CAN2TxFrame[i].ID);
                    }

                    Object[] objData = new Object[]
                    {   
                        Convert.ToUInt32(i), 
                        CAN2TxFrame[i].MODE,
                        strID,
                        CAN2TxFrame[i].RTR,
                        CAN2TxFrame[i].FDF,
                        CAN2TxFrame[i].strDLC,
                        CAN2TxFrame[i].strDATA,
                        Convert.ToString(CAN2TxFrame[i].Timer),
                        Convert.ToString(CANTxStatus.NONE),
                    };
                    ModifyCANTxGrid_RowData(2, i, objData);

                    switch (CAN2TxFrame[i].Status)
                    {
                        case 0:
                            SetCANTx_SendBtnText(2, "Send");
                            break;
                        case 1:
                            SetCANTx_SendBtnText(2, "Pause");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected port 1 row by shifting every later frame and grid row up by one,
        /// then dropping the last grid row.
        /// </summary>
        private void btnSendMsg_P1_Delete_Click(object sender, EventArgs e)
        {
            int i = CAN1TxDGV_SelectedRowNo;

            if (i >= 0)
            {
                // Freezes the port 1 transmit thread while frames move between slots, and lets it
                // continue at the end of the handler.
                if (Thread_C1Tx_DGVDataToCAN != null)
                {
                    Thread_C1Tx_DGVDataToCAN.Suspend();
                }

                // A fresh frame replaces the deleted one. If the deleted row is not the last one,
                // the first pass of the loop overwrites this slot with the clone of the next
                // frame.
                CAN1TxFrame[i] = null;
                CAN1TxFrame[i] = new CANTxFrame();
                // For rows i+1 through RowNo-1, each frame moves to the slot before it. The grid
                // row at j-1 is then rewritten with that frame's values, so the grid shifts with
                // the array without inserting or removing rows midway.
                for (int j = (i + 1); j < CAN1TxDGV_RowNo; j++)
                {
                    // A moved frame keeps its Status, so a row that was sending still shows
                    // Sending after it moves up.
                    CAN1TxFrame[j - 1] = (CANTxFrame)CAN1TxFrame[j].Clone();

                    string strID;
                    if (CAN1TxFrame[j].MODE == 0)
                    {
                        strID = string.Format("{0:X3}", CAN1TxFrame[j].ID);
                    }
                    else
                    {
                        strID = string.Format("{0:X8}", CAN1TxFrame[j].ID);
                    }

                    string status;
                    // Only Status 1 is shown as Sending; 0, 2, 3 and any other value are shown as
                    // NONE.
                    switch (CAN1TxFrame[j].Status)
                    {
                        case 0:
                            status = Convert.ToString(CANTxStatus.NONE);
                            break;
                        case 1:
                            status = Convert.ToString(CANTxStatus.Sending);
                            break;
                        default:
                            status = Convert.ToString(CANTxStatus.NONE);
                            break;
                    }

                    Object[] objData = new Object[]
                    {   
                        Convert.ToUInt32(j - 1), 
                        CAN1TxFrame[j].MODE,
                        strID,
                        CAN1TxFrame[j].RTR,
                        CAN1TxFrame[j].FDF,
                        CAN1TxFrame[j].strDLC,
                        CAN1TxFrame[j].strDATA,
                        Convert.ToString(CAN1TxFrame[j].Timer),
                        status,
                    };

                    ModifyCANTxGrid_RowData(1, j - 1, objData);
                }
                CAN1TxDGV_RowNo--;
                // The freed last slot gets its own frame: the clone above still shares its DATA
                // array with the frame that moved up out of it.
                CAN1TxFrame[CAN1TxDGV_RowNo] = new CANTxFrame();
                // After the shift, the last grid row repeats the row above it, so it is the row
                // removed. For example, with 3 rows and the middle one deleted, rows 0 and 1 end
                // up holding frames 0 and 2, and row 2 is removed.
                dgvSendMsg_P1.Rows.RemoveAt((int)CAN1TxDGV_RowNo);
                // This keeps the selection within range. Deleting the last of 3 rows (index 2)
                // leaves 2 rows and moves the selection to 1, and deleting the only row moves it
                // to -1.
                if (CAN1TxDGV_SelectedRowNo >= CAN1TxDGV_RowNo)
                {
                    CAN1TxDGV_SelectedRowNo--;
                }

                if (Thread_C1Tx_DGVDataToCAN != null)
                {
                    Thread_C1Tx_DGVDataToCAN.Resume();
                }
            }
        }


        /// <summary>
        /// Port 2 counterpart of the port 1 Delete handler: it suspends the port 2 transmit thread,
        /// shifts the later frames and grid rows up, and drops the last row.
        /// </summary>
        private void btnSendMsg_P2_Delete_Click(object sender, EventArgs e)
        {
            int i = CAN2TxDGV_SelectedRowNo;

            if (i >= 0)
            {
                if (Thread_C2Tx_DGVDataToCAN != null)
                {
                    Thread_C2Tx_DGVDataToCAN.Suspend();
                }

                CAN2TxFrame[i] = null;
                CAN2TxFrame[i] = new CANTxFrame();
                // Each moved row gets index j-1, and its status text comes from the moved frame's
                // Status.
                for (int j = (i + 1); j < CAN2TxDGV_RowNo; j++)
                {
                    CAN2TxFrame[j - 1] = (CANTxFrame)CAN2TxFrame[j].Clone();

                    string strID;
                    if (CAN2TxFrame[j].MODE == 0)
                    {
                        strID = string.Format("{0:X3}", CAN2TxFrame[j].ID);
                    }
                    else
                    {
                        strID = string.Format("{0:X8}", CAN2TxFrame[j].ID);
                    }

                    string status;
                    switch (CAN2TxFrame[j].Status)
                    {
                        case 0:
                            status = Convert.ToString(CANTxStatus.NONE);
                            break;
                        case 1:
                            status = Convert.ToString(CANTxStatus.Sending);
                            break;
                        default:
                            status = Convert.ToString(CANTxStatus.NONE);
                            break;
                    }

                    Object[] objData = new Object[]
                    {   
                        Convert.ToUInt32(j - 1), 
                        CAN2TxFrame[j].MODE,
                        strID,
                        CAN2TxFrame[j].RTR,
                        CAN2TxFrame[j].FDF,
                        CAN2TxFrame[j].strDLC,
                        CAN2TxFrame[j].strDATA,
                        Convert.ToString(CAN2TxFrame[j].Timer),
                        status,
                    };

                    ModifyCANTxGrid_RowData(2, j - 1, objData);
                }

                CAN2TxDGV_RowNo--;
                // The freed last slot gets its own frame: the clone above still shares its DATA
                // array with the frame that moved up out of it.
                CAN2TxFrame[CAN2TxDGV_RowNo] = new CANTxFrame();
                // Removes the last grid row, which after the shift repeats the row above it.
                dgvSendMsg_P2.Rows.RemoveAt((int)CAN2TxDGV_RowNo);
                if (CAN2TxDGV_SelectedRowNo >= CAN2TxDGV_RowNo)
                {
                    CAN2TxDGV_SelectedRowNo--;
                }

                if (Thread_C2Tx_DGVDataToCAN != null)
                {
                    Thread_C2Tx_DGVDataToCAN.Resume();
                }
            }
        }

        /// <summary>
        /// Empties the whole port 1 list by giving every slot, not just the used ones, a fresh
        /// frame. It then resets the row count and selection and clears the grid.
        /// </summary>
        private void btnSendMsg_P1_DelTable_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MaxSuppCANTxCmdNum; i++)
            {
                CAN1TxFrame[i] = null;
                CAN1TxFrame[i] = new CANTxFrame();
            }
            // -1 marks no selection, so the Modify, Delete and Send handlers do nothing until a
            // new row is added.
            CAN1TxDGV_SelectedRowNo = -1;
            CAN1TxDGV_RowNo = 0;


            dgvSendMsg_P1.Rows.Clear();
        }

        /// <summary>
        /// Port 2 counterpart of the port 1 table clear: every slot gets a fresh frame, the count
        /// goes to 0, the selection to -1, and the grid is cleared.
        /// </summary>
        private void btnSendMsg_P2_DelTable_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MaxSuppCANTxCmdNum; i++)
            {
                CAN2TxFrame[i] = null;
                CAN2TxFrame[i] = new CANTxFrame();
            }
            CAN2TxDGV_SelectedRowNo = -1;
            CAN2TxDGV_RowNo = 0;


            dgvSendMsg_P2.Rows.Clear();
        }

        /// <summary>
        /// Toggles sending for the selected port 1 row by changing its Status, the button labels
        /// and the grid's status cell. Periodic rows switch between sending and idle, while rows
        /// without a period are marked on every click.
        /// </summary>
        private void btnSendMsg_P1_Send_Click(object sender, EventArgs e)
        {
            int i = CAN1TxDGV_SelectedRowNo;

            if (i >= 0)
            {
                string status;
                // A positive Timer is a period, so the click works as a Send/Pause switch.
                if (CAN1TxFrame[i].Timer > 0)
                {
                    switch (CAN1TxFrame[i].Status)
                    {
                        // Idle goes to sending. The stopwatch restarts, so elapsed time is
                        // measured from this click.
                        case 0:
                            status = Convert.ToString(CANTxStatus.Sending);

                            SetCANTx_SendBtnText(1, "Pause");

                            CAN1TxFrame[i].Status = 1;

                            CAN1TxFrame[i].sw.Reset();
                            CAN1TxFrame[i].sw.Start();

                            break;

                        // Statuses 2 and 3 first set the port's hardware send mode to 0 and
                        // restore the HWSend button label, then start sending the same way as an
                        // idle row.
                        case 2:
                        case 3:
                            status = Convert.ToString(CANTxStatus.Sending);

                            SetCANTx_SendBtnText(1, "Pause");
                            SetCANTx_HWSendBtnText(1, "HWSend");

                            CAN_FD_Net.CAN_FD.CANFD_SetCANHWSendMode(CANFD_DEVID, 1, 0);

                            CAN1TxFrame[i].Status = 1;

                            CAN1TxFrame[i].sw.Reset();
                            CAN1TxFrame[i].sw.Start();

                            break;

                        // Sending goes back to idle, and the button shows "Send" again.
                        case 1:
                            status = Convert.ToString(CANTxStatus.NONE);

                            SetCANTx_SendBtnText(1, "Send");

                            CAN1TxFrame[i].Status = 0;

                            break;

                        default:
                            status = Convert.ToString(CANTxStatus.NONE);

                            SetCANTx_SendBtnText(1, "Send");

                            CAN1TxFrame[i].Status = 0;

                            break;
                    }
                }
                else //Timer = 0
                {
                    // With no period, each click sets Status 1 and restarts the stopwatch. The
                    // grid still shows NONE and the button keeps "Send", so there is no Pause
                    // state to toggle back from.
                    status = Convert.ToString(CANTxStatus.NONE);

                    SetCANTx_SendBtnText(1, "Send");

                    CAN1TxFrame[i].Status = 1;

                    CAN1TxFrame[i].sw.Reset();
                    CAN1TxFrame[i].sw.Start();
                }

                string strID;
                if (CAN1TxFrame[i].MODE == 0)
                {
                    strID = string.Format("{0:X3}", CAN1TxFrame[i].ID);
                }
                else
                {
                    strID = string.Format("{0:X8}", CAN1TxFrame[i].ID);
                }

                Object[] objData = new Object[]
                {   
                    Convert.ToUInt32(i), 
                    CAN1TxFrame[i].MODE,
                    strID,
                    CAN1TxFrame[i].RTR,
                    CAN1TxFrame[i].FDF,
                    CAN1TxFrame[i].strDLC,
                    CAN1TxFrame[i].strDATA,
                    Convert.ToString(CAN1TxFrame[i].Timer),
                    status,
                };

                // Rewrites the row so its status column shows the state chosen above.
                ModifyCANTxGrid_RowData(1, i, objData);
            }
        }

        /// <summary>
        /// Port 2 counterpart of the port 1 Send handler, using port 2's frames, buttons and
        /// hardware send mode.
        /// </summary>
        private void btnSendMsg_P2_Send_Click(object sender, EventArgs e)
        {
            int i = CAN2TxDGV_SelectedRowNo;

            if (i >= 0)
            {
                string status;
                // A positive period toggles between Send and Pause; a zero period marks the row
                // with Status 1 on each click.
                if (CAN2TxFrame[i].Timer > 0)
                {
                    switch (CAN2TxFrame[i].Status)
                    {
                        case 0:
                            status = Convert.ToString(CANTxStatus.Sending);

                            SetCANTx_SendBtnText(2, "Pause");

                            CAN2TxFrame[i].Status = 1;

                            CAN2TxFrame[i].sw.Reset();
                            CAN2TxFrame[i].sw.Start();

                            break;

                        case 2:
                        case 3:
                            status = Convert.ToString(CANTxStatus.Sending);

                            SetCANTx_SendBtnText(2, "Pause");
                            SetCANTx_HWSendBtnText(2, "HWSend");

                            CAN_FD_Net.CAN_FD.CANFD_SetCANHWSendMode(CANFD_DEVID, 2, 0);

                            CAN2TxFrame[i].Status = 1;

                            CAN2TxFrame[i].sw.Reset();
                            CAN2TxFrame[i].sw.Start();

                            break;

                        case 1:
                            status = Convert.ToString(CANTxStatus.NONE);

                            SetCANTx_SendBtnText(2, "Send");

                            CAN2TxFrame[i].Status = 0;

                            break;

                        default:
                            status = Convert.ToString(CANTxStatus.NONE);

                            SetCANTx_SendBtnText(2, "Send");

                            CAN2TxFrame[i].Status = 0;

                            break;
                    }
                }
                else //Timer = 0
                {
                    status = Convert.ToString(CANTxStatus.NONE);

                    SetCANTx_SendBtnText(2, "Send");

                    CAN2TxFrame[i].Status = 1;

                    CAN2TxFrame[i].sw.Reset();
                    CAN2TxFrame[i].sw.Start();
                }

                string strID;
                if (CAN2TxFrame[i].MODE == 0)
                {
                    strID = string.Format("{0:X3}", CAN2TxFrame[i].ID);
                }
                else
                {
                    strID = string.Format("{0:X8}", CAN2TxFrame[i].ID);
                }

                Object[] objData = new Object[]
                {   
                    Convert.ToUInt32(i), 
                    CAN2TxFrame[i].MODE,
                    strID,
                    CAN2TxFrame[i].RTR,
                    CAN2TxFrame[i].FDF,
                    CAN2TxFrame[i].strDLC,
                    CAN2TxFrame[i].strDATA,
                    Convert.ToString(CAN2TxFrame[i].Timer),
                    status,
                };

                ModifyCANTxGrid_RowData(2, i, objData);
            }
        }

        /// <summary>
        /// Switching port 1's receive view to overwrite mode replaces its reader thread with one
        /// that calls ReadCANRxData with false.
        /// </summary>
        private void rdoRecvMsg_P1_OverwriteMode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the radio button that loses its check, so only the
            // newly checked one restarts the reader.
            if (rdoRecvMsg_P1_OverwriteMode.Checked)
            {
                if (Thread_C1Rx_RTimeDataToDGV != null)
                {
                    try
                    {
                        // Any exception from aborting the old reader is swallowed, so the switch
                        // always goes on to start a new one.
                        Thread_C1Rx_RTimeDataToDGV.Abort();
                    }
                    catch
                    {

                    }
                }

                // Clears the grid's data source before the new reader starts filling it.
                SetCANRxGrid_DataSource(1, null);

                // As a background thread, the reader doesn't keep the process alive after the form
                // closes.
                Thread_C1Rx_RTimeDataToDGV = new Thread(() => { ReadCANRxData(CANFD_DEVID, 1, false); });
                Thread_C1Rx_RTimeDataToDGV.Priority = ThreadPriority.Normal;
                Thread_C1Rx_RTimeDataToDGV.IsBackground = true;
                Thread_C1Rx_RTimeDataToDGV.Start();

                // The Scroll checkbox is only usable in scroll mode, so it is disabled here and
                // enabled by the scroll-mode handler.
                chkRecvMsg_P1_Scroll.Enabled = false;
            }
        }

        /// <summary>
        /// Switches port 1's receive view to scroll mode: the old reader thread is aborted, the
        /// grid is cleared, and a reader using true is started.
        /// </summary>
        private void rdoRecvMsg_P1_ScrollMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoRecvMsg_P1_ScrollMode.Checked)
            {
                if (Thread_C1Rx_RTimeDataToDGV != null)
                {
                    try
                    {
                        Thread_C1Rx_RTimeDataToDGV.Abort();
                    }
                    catch
                    {

                    }
                }

                SetCANRxGrid_DataSource(1, null);

                Thread_C1Rx_RTimeDataToDGV = new Thread(() => { ReadCANRxData(CANFD_DEVID, 1, true); });
                Thread_C1Rx_RTimeDataToDGV.Priority = ThreadPriority.Normal;
                Thread_C1Rx_RTimeDataToDGV.IsBackground = true;
                Thread_C1Rx_RTimeDataToDGV.Start();

                chkRecvMsg_P1_Scroll.Enabled = true;
            }
        }

        /// <summary>
        /// Port 2 counterpart of the overwrite-mode switch: the port 2 reader is restarted with
        /// false and its Scroll checkbox is disabled.
        /// </summary>
        private void rdoRecvMsg_P2_OverwriteMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoRecvMsg_P2_OverwriteMode.Checked)
            {
                if (Thread_C2Rx_RTimeDataToDGV != null)
                {
                    try
                    {
                        Thread_C2Rx_RTimeDataToDGV.Abort();
                    }
                    catch
                    {

                    }
                }

                SetCANRxGrid_DataSource(2, null);

                Thread_C2Rx_RTimeDataToDGV = new Thread(() => { ReadCANRxData(CANFD_DEVID, 2, false); });
                Thread_C2Rx_RTimeDataToDGV.Priority = ThreadPriority.Normal;
                Thread_C2Rx_RTimeDataToDGV.IsBackground = true;
                Thread_C2Rx_RTimeDataToDGV.Start();

                chkRecvMsg_P2_Scroll.Enabled = false;
            }
        }

        /// <summary>
        /// Port 2 counterpart of the scroll-mode switch: the port 2 reader is restarted with true
        /// and its Scroll checkbox is enabled.
        /// </summary>
        private void rdoRecvMsg_P2_ScrollMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoRecvMsg_P2_ScrollMode.Checked)
            {
                if (Thread_C2Rx_RTimeDataToDGV != null)
                {
                    try
                    {
                        Thread_C2Rx_RTimeDataToDGV.Abort();
                    }
                    catch
                    {

                    }
                }

                SetCANRxGrid_DataSource(2, null);

                Thread_C2Rx_RTimeDataToDGV = new Thread(() => { ReadCANRxData(CANFD_DEVID, 2, true); });
                Thread_C2Rx_RTimeDataToDGV.Priority = ThreadPriority.Normal;
                Thread_C2Rx_RTimeDataToDGV.IsBackground = true;
                Thread_C2Rx_RTimeDataToDGV.Start();

                chkRecvMsg_P2_Scroll.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the module name and both ports' transmit lists to a user-chosen .ini file. Each
        /// list has a count section followed by one section per row.
        /// </summary>
        private void tspsaveConfiguration_Click(object sender, EventArgs e)
        {
            // The menu item stays disabled while the dialog and the write run, and it is
            // re-enabled at the end whether the save succeeded or failed.
            tspsaveConfiguration.Enabled = false;
            try
            {
                SaveFileDialog saveconfig = new SaveFileDialog();
                saveconfig.InitialDirectory = App.app.Path;
                saveconfig.FileName = "config";
                saveconfig.Filter = "Configuration Files (*.ini)|*.ini";

                DialogResult d = saveconfig.ShowDialog();

                if (d == DialogResult.OK)
                {
                    string filepath = saveconfig.FileName;
                    if (filepath != "")
                    {
                        // Names shorter than five characters always get ".ini" appended, which
                        // keeps Substring from starting before index 0. The check is
                        // case-sensitive: "cfg" becomes "cfg.ini", "a.ini" is kept, and "A.INI"
                        // becomes "A.INI.ini".
                        if (filepath.Length > 4)
                        {
                            if (filepath.Substring(filepath.Length - 4) != ".ini")
                            {
                                filepath += ".ini";
                            }
                        }
                        else
                        {
                            filepath += ".ini";
                        }

                        // StreamWriter creates the file or replaces an existing one.
                        TextWriter tw = new StreamWriter(filepath);

                        tw.WriteLine("[ModuleName]");
                        tw.WriteLine("Name=" + Global.DeviceName);
                        tw.WriteLine("");

                        //CAN1 Settings
                        tw.WriteLine("[CAN1_TxNum]");
                        // TxNum records how many [CAN1_TxN] sections follow, numbered from 0 to
                        // TxNum-1.
                        tw.WriteLine("TxNum=" + Convert.ToString(CAN1TxDGV_RowNo));
                        tw.WriteLine("");
                        for (int i = 0; i < CAN1TxDGV_RowNo; i++)
                        {
                            tw.WriteLine("[CAN1_Tx" + Convert.ToString(i) + "]");
                            tw.WriteLine("MODE=" + Convert.ToString(CAN1TxFrame[i].MODE));
                            // The ID is written in decimal, not in the hex the grid shows, so ID
                            // 0x7FF is saved as 2047.
                            tw.WriteLine("ID=" + Convert.ToString(CAN1TxFrame[i].ID));
                            tw.WriteLine("RTR=" + Convert.ToString(CAN1TxFrame[i].RTR));
                            tw.WriteLine("FDF=" + Convert.ToString(CAN1TxFrame[i].FDF));
                            // DLC holds the combo box index and strDLC holds its text; both are
                            // saved.
                            tw.WriteLine("DLC=" + Convert.ToString(CAN1TxFrame[i].DLC));
                            tw.WriteLine("strDLC=" + Convert.ToString(CAN1TxFrame[i].strDLC));
                            tw.WriteLine("Data=" + Convert.ToString(CAN1TxFrame[i].strDATA));
                            // All 64 data bytes are saved as decimal keys D0 to D63, including the
                            // zeroed tail, alongside the formatted Data text.
                            for (int j = 0; j < 64; j++)
                            {
                                tw.WriteLine(string.Format("D{0}={1}", j, Convert.ToString(CAN1TxFrame[i].DATA[j])));
                            }
                            tw.WriteLine("TIMER=" + Convert.ToString(CAN1TxFrame[i].Timer));
                            tw.WriteLine("");
                        }
                     
                        //CAN2 Settings
                        tw.WriteLine("[CAN2_TxNum]");
                        tw.WriteLine("TxNum=" + Convert.ToString(CAN2TxDGV_RowNo));
                        tw.WriteLine("");
                        for (int i = 0; i < CAN2TxDGV_RowNo; i++)
                        {
                            tw.WriteLine("[CAN2_Tx" + Convert.ToString(i) + "]");
                            tw.WriteLine("MODE=" + Convert.ToString(CAN2TxFrame[i].MODE));
                            tw.WriteLine("ID=" + Convert.ToString(CAN2TxFrame[i].ID));
                            tw.WriteLine("RTR=" + Convert.ToString(CAN2TxFrame[i].RTR));
                            tw.WriteLine("FDF=" + Convert.ToString(CAN2TxFrame[i].FDF));
                            tw.WriteLine("DLC=" + Convert.ToString(CAN2TxFrame[i].DLC));
                            tw.WriteLine("strDLC=" + Convert.ToString(CAN2TxFrame[i].strDLC));
                            tw.WriteLine("Data=" + Convert.ToString(CAN2TxFrame[i].strDATA));
                            for (int j = 0; j < 64; j++)
                            {
                                tw.WriteLine(string.Format("D{0}={1}", j, Convert.ToString(CAN2TxFrame[i].DATA[j])));
                            }
                            tw.WriteLine("TIMER=" + Convert.ToString(CAN2TxFrame[i].Timer));
                            tw.WriteLine("");
                        }

                        // The writer is closed before the success message is shown.
                        tw.Close();

                        MessageBox.Show(string.Format("Save data into {0} successfully.", filepath), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Illegal file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an error opening or writing the file, is reported with
                // the full exception text.
                MessageBox.Show(string.Format("Fail to save data, {0}", ex.ToString()));
            }
            // Re-enables the menu item on every path out of the try block.
            tspsaveConfiguration.Enabled = true;
        }
    }
}
