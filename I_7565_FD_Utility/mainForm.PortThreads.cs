/*
 * Runs the per-port worker loops that move CAN frames between the device driver and the form's
 * grids, along with helpers that update the Send and HWSend buttons from any thread. ReadCANRxData
 * drains the driver's receive queue in batches of at most 1000 frames and formats each frame. It
 * either appends every frame as a row or keeps one row per ID with arrival counts and cycle times,
 * and it can also write each frame to a record file. WriteCANTxData walks the transmit frame table
 * over and over and drives each row through a Stop, Send, HWStart and HWSend state machine,
 * updating the send counter and buttons as states change. The form and these loops share only
 * fields: the ThreadFlag pause, scroll and clear flags, the record flags and writers, the row
 * counts and the frame arrays, all read afresh on every pass. Both loops run forever, so each one
 * needs a thread of its own.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

using System.Drawing;
using System.Windows.Forms;

using CAN_FD_Net;

namespace I_7565_FD_Utility
{
	public partial class mainForm : Form
	{
		#region "SetCANTx_SendBtnText - CANPort"

        /// <summary>
        /// Sets the text and colour of a port's Send button. It may be called from worker threads.
        /// Ports other than 1 and 2 are ignored.
        /// </summary>
        public void SetCANTx_SendBtnText(byte CANPort, string str)
        {
            // Only cases 1 and 2 exist, and each checks and changes its own port's button. Another
            // port would need its own case with its own button fields.
            switch (CANPort)
            {
                case 1:
                    // InvokeRequired is true when the caller is not on the thread that created the
                    // button. The method then calls itself on the UI thread, where this check is
                    // false and the else branch does the work.
                    if (btnSendMsg_P1_Send.InvokeRequired)
                    {
                        // The delegate wraps this very method, and the same CANPort and str are
                        // passed through, so the marshalled call lands in this case again.
                        SetCANSendBtnTextCallback d = new SetCANSendBtnTextCallback(SetCANTx_SendBtnText);
                        // Invoke is synchronous, so the calling worker waits until the UI thread
                        // has applied the change.
                        this.Invoke(d, new object[] { CANPort, str });
                    }
                    else
                    {
                        // The text is assigned first and without any condition, so any label, not
                        // only the two keywords, is shown.
                        this.btnSendMsg_P1_Send.Text = str;
                        // Only "Send" and "Pause" change the colour. Any other text keeps the
                        // current colour.
                        if (str == "Send")
                        {
                            // The comparison is exact and case-sensitive. "send" or "Send " would
                            // set the text but not the pale blue (192, 192, 255) background.
                            this.btnSendMsg_P1_Send.BackColor = Color.FromArgb(192, 192, 255);
                        }
                        if (str == "Pause")
                        {
                            // Pale red (255, 192, 192) goes with the Pause label. The two ifs are
                            // independent, but one str can match at most one of them.
                            this.btnSendMsg_P1_Send.BackColor = Color.FromArgb(255, 192, 192);
                        }
                    }

                    break;
                // Port 2 repeats the port 1 steps on btnSendMsg_P2_Send and checks InvokeRequired
                // on the same button it changes.
                case 2:
                    if (btnSendMsg_P2_Send.InvokeRequired)
                    {
                        // Again the delegate targets this method, so once the call is on the UI
                        // thread, CANPort 2 selects this case again.
                        SetCANSendBtnTextCallback d = new SetCANSendBtnTextCallback(SetCANTx_SendBtnText);
                        this.Invoke(d, new object[] { CANPort, str });
                    }
                    else
                    {
                        // Same colour rule as port 1: the label always changes, and only the exact
                        // text "Send" or "Pause" recolours the button.
                        this.btnSendMsg_P2_Send.Text = str;
                        if (str == "Send")
                        {
                            this.btnSendMsg_P2_Send.BackColor = Color.FromArgb(192, 192, 255);
                        }
                        if (str == "Pause")
                        {
                            this.btnSendMsg_P2_Send.BackColor = Color.FromArgb(255, 192, 192);
                        }
                    }
                    break;
            }
        }
        #endregion "SetCANTx_SendBtnText - CANPort"

        #region "SetCANTx_HWSendBtnText - CANPort"
        /// <summary>
        /// Same pattern for a port's HWSend button. Only "HWSend" and "HWStop" change the colour,
        /// and ports other than 1 and 2 are ignored.
        /// </summary>
        public void SetCANTx_HWSendBtnText(byte CANPort, string str)
        {
            // The switch mirrors SetCANTx_SendBtnText but acts on the HWSend buttons and uses its
            // own delegate type, SetCANHWSendBtnTextCallback.
            switch (CANPort)
            {
                case 1:
                    // The check is made on the HWSend button, which is the control this branch
                    // changes.
                    if (btnSendMsg_P1_HWSend.InvokeRequired)
                    {
                        // The delegate wraps this method, so the call made on the UI thread
                        // reaches this same case with the same arguments and then takes the else
                        // branch.
                        SetCANHWSendBtnTextCallback d = new SetCANHWSendBtnTextCallback(SetCANTx_HWSendBtnText);
                        // Runs the update on the UI thread. The worker blocks until the change is
                        // applied.
                        this.Invoke(d, new object[] { CANPort, str });
                    }
                    else
                    {
                        // The label is set whatever str holds. WriteCANTxData passes "HWSend" here
                        // when the hardware reports that repetition has ended.
                        this.btnSendMsg_P1_HWSend.Text = str;
                        // Exact match only: "HWSend" gives pale blue (192, 192, 255).
                        if (str == "HWSend")
                        {
                            this.btnSendMsg_P1_HWSend.BackColor = Color.FromArgb(192, 192, 255);
                        }
                        // Exact "HWStop" gives pale red (255, 192, 192). Any other label keeps the
                        // current background.
                        if (str == "HWStop")
                        {
                            this.btnSendMsg_P1_HWSend.BackColor = Color.FromArgb(255, 192, 192);
                        }
                    }

                    break;
                case 2:
                    // Port 2's HWSend button is handled just like port 1's: btnSendMsg_P2_HWSend
                    // is both checked and changed.
                    if (btnSendMsg_P2_HWSend.InvokeRequired)
                    {
                        SetCANHWSendBtnTextCallback d = new SetCANHWSendBtnTextCallback(SetCANTx_HWSendBtnText);
                        this.Invoke(d, new object[] { CANPort, str });
                    }
                    else
                    {
                        // As for port 1, the text is set first, and the colour changes only for
                        // the two known labels.
                        this.btnSendMsg_P2_HWSend.Text = str;
                        if (str == "HWSend")
                        {
                            this.btnSendMsg_P2_HWSend.BackColor = Color.FromArgb(192, 192, 255);
                        }
                        if (str == "HWStop")
                        {
                            this.btnSendMsg_P2_HWSend.BackColor = Color.FromArgb(255, 192, 192);
                        }
                    }
                    break;
            }
        }
        #endregion "SetCANTx_HWSendBtnText - CANPort"

        #region "ReadCANRxData - DeviceID, CANPort, ScrollMode"
        /// <summary>
        /// Receive loop for one port. ScrollMode appends every frame as a new row. Otherwise each
        /// ID keeps one row showing its count and cycle time. The method never returns.
        /// </summary>
        private void ReadCANRxData(ushort DeviceID, byte CANPort, bool ScrollMode)
        {
            // Status holds the last driver result. Throughout this method, 0 is the only value
            // treated as success.
            int Status = 0;
            // RecvMsgCnt is filled by the count query and then, after capping, reused as the batch
            // length. RecvMsgIdx counts through that batch.
            uint RecvMsgCnt = 0, RecvMsgIdx = 0, ID = 0;
            // TimeSec and TimeuSec receive each frame's timestamp as whole seconds plus
            // microseconds.
            uint TimeSec = 0, TimeuSec = 0;
            // CANRowIdx first takes the grid's row count. In frame mode it is then reused as the
            // bound of the slot scan and after that as the arrival count shown for the ID.
            // MsgValid records which frame-mode case applied.
            uint CANRowIdx = 0, RowIdx = 0, MsgValid = 0;
            // The Rx values are the driver's output slots and are overwritten by every receive
            // call.
            byte RxType = 0, RxMODE = 0, RxRTR = 0, RxFDF = 0, RxDLC = 0;
            // The grid rows and record lines are built from the I_ copies. I_DLC holds a byte
            // count, not the DLC code.
            byte I_MODE = 0, I_RTR = 0, I_FDF = 0, I_DLC = 0;
            // 64 bytes is the largest CAN FD payload, so one buffer serves every frame. It is
            // refilled on each receive, and only its first I_DLC bytes are formatted, so leftovers
            // from a longer earlier frame are never shown.
            byte[] I_DATA = new byte[64];
            string strDATA = "", strID = "", strTimeStamp = "";
            // MsgCycleDiff is set only in frame mode. There it holds the gap in microseconds
            // between two frames with the same ID.
            double MsgCycleDiff;
            // These starting values matter only until the first pass, which copies the live flags
            // over them.
            bool DGVClearFlag = false, ScrollFlag = true, PauseRecv = false;
            // RefreshSw times the interval between grid refreshes. It is separate from the frame
            // timestamps.
            Stopwatch RefreshSw = new Stopwatch();
            
            // Sets up the grid for the chosen mode before the first frame is added.
            SetCANRxDGV_Initialize(CANPort, true, ScrollMode);

            // The mode is chosen once. Each branch loops forever, so ScrollMode cannot change for
            // the life of this call.
            if (ScrollMode)
            {
                // Reset and then Start make the first refresh interval count from the moment the
                // loop begins.
                RefreshSw.Reset();
                RefreshSw.Start();
				// The loop has no break or return. Each pass reads the flags, drains one batch,
				// refreshes, handles clearing and sleeps, in that order.
				while (true)
				{
                    // Flags are copied once per pass. A change made by the UI takes effect on the
                    // next pass, never in the middle of a batch.
                    if (CANPort == 1)
                    {
                        // ScrollFlag is read only in this mode. Further down it chooses between
                        // auto-scroll and a plain repaint.
                        ScrollFlag = ThreadFlag_C1Rx_Scrolling;
                        // The PauseRecv copy applies to the whole batch drained in this pass.
                        PauseRecv = ThreadFlag_C1Rx_RxPause;
                        // DGVClearFlag is acted on after the batch, so rows received in this pass
                        // are cleared as well.
                        DGVClearFlag = ThreadFlag_C1Rx_ClearDGV;
                    }
                    else
                    {
                        // Any port other than 1 reads port 2's flags here, although the per-frame
                        // work below only acts for ports 1 and 2.
                        ScrollFlag = ThreadFlag_C2Rx_Scrolling;
                        PauseRecv = ThreadFlag_C2Rx_RxPause;
                        DGVClearFlag = ThreadFlag_C2Rx_ClearDGV;
                    }

                    // Asks how many frames are waiting in the driver's receive queue for this
                    // port. The count is used only when Status is 0.
                    Status = CAN_FD.CANFD_GetCANRxMsgCount(DeviceID, CANPort, ref RecvMsgCnt);

                    // A failed count query or an empty queue skips straight to the refresh and
                    // clear handling.
                    if ((Status == 0) && (RecvMsgCnt > 0))
                    {
                        // At most 1000 frames are drained per pass, so the refresh, the clear
                        // request and the flags are handled at least once per 1000 frames. The
                        // rest stay queued for the next pass.
                        if (RecvMsgCnt > 1000) RecvMsgCnt = 1000;

                        // Each iteration reads one frame. The index advances even when a read
                        // fails, so a failed read still uses up one place in the batch.
                        for (RecvMsgIdx = 0; RecvMsgIdx < RecvMsgCnt; RecvMsgIdx++)
                        {
                            try
                            {
                                // Reads one frame per call: the ref arguments and I_DATA are
                                // overwritten with the next queued frame.
                                Status = CAN_FD.CANFD_GetCANRxMsg(DeviceID,
                                                                                        CANPort,
                                                                                        ref RxType,
                                                                                        ref RxMODE,
                                                                                        ref ID,
                                                                                        ref RxRTR,
                                                                                        ref RxFDF,
                                                                                        ref RxDLC,
                                                                                        I_DATA,
                                                                                        ref TimeSec,
                                                                                        ref TimeuSec);
                            }
                            catch
                            {
                                // Any exception from the driver call is treated as a failed read,
                                // and the frame is skipped.
                                Status = -1;
                            }

                            // On failure nothing is counted, shown or recorded for this iteration,
                            // and the loop moves on.
                            if (Status == 0)
                            {
                                // Port 1 and port 2 keep separate row counts, receive counters,
                                // writers and record indexes. The branches below pick them by
                                // CANPort.
                                if (CANPort == 1)
                                {
                                    // When the next row would exceed DGVDisplayMaxRowCount, the
                                    // grid is emptied first, so the scrolling view never grows
                                    // past that limit.
                                    if ((CAN1RxDGV_RowNo + 1) > DGVDisplayMaxRowCount)
                                    {
                                        // The row index read below comes after this clear, so it
                                        // reflects the grid as the clear leaves it.
                                        SetCANRxGrid_ClearRow(CANPort);
                                        // CompressMemory runs only on this overflow path, once per
                                        // overflow, not for every frame.
                                        CompressMemory();
                                    }

                                    // The grid's current row count becomes this frame's row number
                                    // in the first column.
                                    CANRowIdx = CAN1RxDGV_RowNo;
                                    // CAN1_RecvCnt is a shared field updated here on the worker
                                    // thread. The label is refreshed from it after the batch.
                                    if (!PauseRecv) CAN1_RecvCnt++;
                                }
                                else if (CANPort == 2)
                                {
                                    // Same overflow rule for port 2, using its own row count
                                    // CAN2RxDGV_RowNo.
                                    if ((CAN2RxDGV_RowNo + 1) > DGVDisplayMaxRowCount)
                                    {
                                        SetCANRxGrid_ClearRow(CANPort);
                                        CompressMemory();
                                    }

                                    // Port 2's row count gives this frame's row number.
                                    CANRowIdx = CAN2RxDGV_RowNo;
                                    // CAN2_RecvCnt is updated on this thread and shown on the
                                    // label after the batch.
                                    if (!PauseRecv) CAN2_RecvCnt++;
                                }

                                // While paused, the queue is still drained, but frames are neither
                                // counted, shown nor recorded. They are lost rather than shown
                                // later.
                                if (!PauseRecv)
                                {
                                    // The copies give the formatting and recording below one
                                    // consistent set of values for this frame.
                                    I_MODE = RxMODE;
                                    I_RTR = RxRTR;
                                    I_FDF = RxFDF;
                                    // Converts the DLC code to a byte count. The result bounds how
                                    // many bytes of I_DATA are formatted below.
                                    I_DLC = CANFD_DLC2DBN[RxDLC];

                                    // Classic CAN frames carry at most 8 data bytes, so a
                                    // looked-up length above 8 is capped when FDF is 0.
                                    if ((I_FDF == 0) && (I_DLC > 8)) I_DLC = 8;

                                    // Only an RTR value of 1 is treated as a remote frame. Any
                                    // other value takes the data-frame branch.
                                    if (I_RTR == 1)  //RTR
                                    {
                                        if (I_MODE == 0)
                                        {
                                            // MODE 0 prints the ID with three hex digits, other
                                            // modes with eight.
                                            strID = ID.ToString("X3");
                                        }
                                        else
                                        {
                                            // X8 pads with zeros to eight digits. Example: ID 0x1A
                                            // prints as "0000001A".
                                            strID = ID.ToString("X8");
                                        }
                                        // Remote frames carry no payload, so the data column stays
                                        // empty.
                                        strDATA = "";
                                    }
                                    else //Data Frame
                                    {
                                        // The ID is formatted the same way as for a remote frame.
                                        // Only the data text differs between the two branches.
                                        if (I_MODE == 0)
                                        {
                                            // X3 gives at least three digits. Example: 0x7 prints
                                            // as "007" and 0x7FF as "7FF".
                                            strID = ID.ToString("X3");
                                        }
                                        else
                                        {
                                            strID = ID.ToString("X8");
                                        }
                                        // Produces dash-separated hex pairs such as "01-A2-FF". A
                                        // length of 0 gives an empty string.
                                        strDATA = System.BitConverter.ToString(I_DATA, 0, I_DLC);
                                    }

                                    // Microseconds are padded to six digits so the fraction reads
                                    // as seconds. Example: TimeSec 12 and TimeuSec 345 give
                                    // "12.000345".
                                    strTimeStamp = String.Format("{0}.{1:000000}", TimeSec, TimeuSec);

                                    // The row values go in this order: row number, MODE, ID text,
                                    // RTR, FDF, byte count, data text, timestamp. Every add and
                                    // modify call in this method uses the same order.
                                    AddCANRxGrid_RowData(CANPort, new object[] { CANRowIdx,
                                                                                                               I_MODE,
                                                                                                               strID,
                                                                                                               I_RTR,
                                                                                                               I_FDF,
                                                                                                               I_DLC,
                                                                                                               strDATA,
                                                                                                               strTimeStamp });

                                    // The record writer is chosen by port. A port other than 1 or
                                    // 2 writes nothing.
                                    if (CANPort == 1)
                                    {
                                        // RecordFlag_C1Rx is read for each frame rather than
                                        // copied once per pass, so starting or stopping recording
                                        // takes effect from the next frame.
                                        if (RecordFlag_C1Rx == true)
                                        {
                                            // If the flag is set but no writer is open, the frame
                                            // is simply not written.
                                            if (twDevice_P1 != null)
                                            {
                                                // Each line is wrapped in double quotes and uses
                                                // fixed widths. {0,7} right-aligns the index in
                                                // seven characters, so 42 becomes five spaces
                                                // followed by "42". {6,16} does the same for the
                                                // timestamp in sixteen. The data text comes last and
                                                // is not padded, so line lengths vary.
                                                string str = string.Format("\"{0,7}    {1,1}    {2,8}   {3,1}    {4,1}   {5,2}  {6,16}  {7}\"",
                                                                               RecordDataIdx_P1,
                                                                               I_MODE,
                                                                               strID,
                                                                               I_RTR,
                                                                               I_FDF,
                                                                               I_DLC,
                                                                               strTimeStamp,
                                                                               strDATA);

                                                // The line goes into the writer's buffer. The flush
                                                // below pushes it to the file.
                                                twDevice_P1.WriteLine(str);
                                                // RecordDataIdx_P1 numbers the lines of the current
                                                // file, so the first data line after a rotation is
                                                // 0.
                                                RecordDataIdx_P1++;

                                                // Flushing after each line keeps the file current.
                                                // It must come before the length check so that
                                                // BaseStream.Length includes this line.
                                                twDevice_P1.Flush();

                                                // Rotates the record file at 200 * 1024 * 1024 =
                                                // 209,715,200 bytes. The full file is closed, a new
                                                // timestamped file is opened, numbering restarts at
                                                // 0 and the column header is written again.
                                                if(twDevice_P1.BaseStream.Length >= MaxRecordFileSize) //200MB
                                                {
                                                    // Close flushes and releases the full file before
                                                    // the new one is opened.
                                                    twDevice_P1.Close();
                                                    twDevice_P1 = null;

                                                    // The file name has one-second resolution: "CAN1_",
                                                    // then yyyyMMddHHmmss, then ".txt".
                                                    RecordFilePath_C1Rx = App.app.Path + "CAN1_" + (DateTime.Now).ToString("yyyyMMddHHmmss") + ".txt";

                                                    RecordDataIdx_P1 = 0;

                                                    // The StreamWriter(path) constructor creates the
                                                    // file, or replaces an existing file of that name,
                                                    // with the default UTF-8 encoding.
                                                    twDevice_P1 = new StreamWriter(RecordFilePath_C1Rx);
                                                    // The header's column titles follow the same field
                                                    // order as the data lines, so every rotated file
                                                    // begins with the same header.
                                                    twDevice_P1.WriteLine("\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"");
                                                }

                                            }
                                        }
                                    }
                                    else if (CANPort == 2)
                                    {
                                        // Port 2 recording mirrors port 1, with its own flag,
                                        // writer, index and path.
                                        if (RecordFlag_C2Rx == true)
                                        {
                                            if (twDevice_P2 != null)
                                            {
                                                // Same line layout as port 1, so files from both
                                                // ports share one format.
                                                string str = string.Format("\"{0,7}    {1,1}    {2,8}   {3,1}    {4,1}   {5,2}  {6,16}  {7}\"",
                                                                               RecordDataIdx_P2,
                                                                               I_MODE,
                                                                               strID,
                                                                               I_RTR,
                                                                               I_FDF,
                                                                               I_DLC,
                                                                               strTimeStamp,
                                                                               strDATA);

                                                // The line is written, numbered and then flushed, in
                                                // the same order as for port 1, so the length check
                                                // sees the new line.
                                                twDevice_P2.WriteLine(str);
                                                RecordDataIdx_P2++;

                                                twDevice_P2.Flush();

                                                // Port 2 rotates at the same MaxRecordFileSize limit
                                                // as port 1.
                                                if(twDevice_P2.BaseStream.Length >= MaxRecordFileSize) //200MB
                                                {
                                                    twDevice_P2.Close();
                                                    twDevice_P2 = null;

                                                    // The new name is App.app.Path, then "CAN2_", then
                                                    // the fourteen-digit year-to-second stamp, then
                                                    // ".txt".
                                                    RecordFilePath_C2Rx = App.app.Path + "CAN2_" + (DateTime.Now).ToString("yyyyMMddHHmmss") + ".txt";

                                                    RecordDataIdx_P2 = 0;

                                                    // The new file is opened at once, so the next
                                                    // recorded frame on this port goes into it.
                                                    twDevice_P2 = new StreamWriter(RecordFilePath_C2Rx);
                                                    twDevice_P2.WriteLine("\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"");
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                        }

                        // This runs only when a batch was read, so the label does not change
                        // during idle passes.
                        if (CANPort == 1)
                        {
                            // The counter label is updated once per batch rather than once per
                            // frame, which limits cross-thread UI calls.
                            SetCANRx_RecvCnt(CANPort, CAN1_RecvCnt);
                        }
                        else
                        {
                            // Port 2's label is refreshed from CAN2_RecvCnt.
                            SetCANRx_RecvCnt(CANPort, CAN2_RecvCnt);
                        }

                    }

                    // While scrolling, the grid scrolls to the end at most every 100 ms. Otherwise
                    // it is only repainted every 500 ms. The stopwatch restarts after each update,
                    // so the interval counts from the last update.
                    if (ScrollFlag == true)
                    {
                        // Elapsed keeps growing while a batch is processed, so after a long batch
                        // the next refresh is due at once.
                        TimeSpan ts = RefreshSw.Elapsed;

                        if (ts.TotalMilliseconds > 100)
                        {
                            // Scrolling is done by SetCANRxGrid_AutoScroll. This loop only decides
                            // when to call it.
                            SetCANRxGrid_AutoScroll(CANPort);
                            RefreshSw.Reset();
                            RefreshSw.Start();
                        }
                    }
                    else
                    {
                        // With scrolling off, the same stopwatch drives a slower repaint.
                        TimeSpan ts = RefreshSw.Elapsed;

                        if (ts.TotalMilliseconds > 500)
                        {
                            // A repaint every 500 ms, rather than one per row, keeps repaint calls
                            // from rising with the frame rate.
                            SetCANRxGrid_Refresh(CANPort);
                            RefreshSw.Reset();
                            RefreshSw.Start();
                        }
                    }

                    // Clearing runs on this thread after the batch. The request flag is reset
                    // here, so each request clears the grid once.
                    if (DGVClearFlag == true)
                    {
                        // The grid is emptied even if rows were just added in this pass.
                        SetCANRxGrid_ClearRow(CANPort);

                        if (CANPort == 1)
                        {
                            // The shared flag is reset, not the local copy, to mark the request as
                            // handled. A request made after this pass's copy was false is still
                            // seen on the next pass.
                            ThreadFlag_C1Rx_ClearDGV = false;
                        }
                        else
                        {
                            ThreadFlag_C2Rx_ClearDGV = false;
                        }
                    }

                    // Sleeping 1 ms per pass keeps an idle bus from occupying a full core.
                    Thread.Sleep(1);
				}
            }
            else  //Frame Mode
            {
                // The refresh stopwatch starts before the first pass, as in scroll mode.
                RefreshSw.Reset();
                RefreshSw.Start();
                // Frame mode has no auto-scroll. The grid is only repainted every 500 ms.
                while (true)
                {
                    // Only the pause and clear flags are read here. ScrollFlag plays no part in
                    // frame mode.
                    if (CANPort == 1)
                    {
                        PauseRecv = ThreadFlag_C1Rx_RxPause;
                        DGVClearFlag = ThreadFlag_C1Rx_ClearDGV;
                    }
                    else
                    {
                        PauseRecv = ThreadFlag_C2Rx_RxPause;
                        DGVClearFlag = ThreadFlag_C2Rx_ClearDGV;
                    }

                    // Same count query and success test as scroll mode.
                    Status = CAN_FD.CANFD_GetCANRxMsgCount(DeviceID, CANPort, ref RecvMsgCnt);

                    if ((Status == 0) && (RecvMsgCnt > 0))
                    {
                        // Example: 2500 waiting frames are read as 1000, 1000 and 500 over three
                        // passes.
                        if (RecvMsgCnt > 1000) RecvMsgCnt = 1000;

                        // Each pass handles the capped batch one frame at a time.
                        for (RecvMsgIdx = 0; RecvMsgIdx < RecvMsgCnt; RecvMsgIdx++)
                        {
                            try
                            {
                                // Receives one frame into the same variables and buffer that
                                // scroll mode uses.
                                Status = CAN_FD.CANFD_GetCANRxMsg(DeviceID,
                                                                                        CANPort,
                                                                                        ref RxType,
                                                                                        ref RxMODE,
                                                                                        ref ID,
                                                                                        ref RxRTR,
                                                                                        ref RxFDF,
                                                                                        ref RxDLC,
                                                                                        I_DATA,
                                                                                        ref TimeSec,
                                                                                        ref TimeuSec);
                            }
                            catch
                            {
                                // An exception from the receive call counts as a failed read, just
                                // as in scroll mode.
                                Status = -1;
                            }

                            if (Status == 0)
                            {
                                if (CANPort == 1)
                                {
                                    // Here CANRowIdx is the number of rows shown, which also
                                    // bounds the slot scan below. This mode has no overflow
                                    // clearing.
                                    CANRowIdx = CAN1RxDGV_RowNo;
                                    if (!PauseRecv) CAN1_RecvCnt++;
                                }
                                else if (CANPort == 2)
                                {
                                    CANRowIdx = CAN2RxDGV_RowNo;
                                    if (!PauseRecv) CAN2_RecvCnt++;
                                }

                                // Paused frames are still drained from the queue but do not touch
                                // the per-ID table, the grid or the record file.
                                if (!PauseRecv)
                                {
                                    I_MODE = RxMODE;
                                    I_RTR = RxRTR;
                                    I_FDF = RxFDF;
                                    // Same DLC-to-byte-count lookup as in scroll mode.
                                    I_DLC = CANFD_DLC2DBN[RxDLC];
                                    // A classic frame carries at most 8 bytes, as in scroll mode.
                                    if ((I_FDF == 0) && (I_DLC > 8)) I_DLC = 8;

                                    // ID and data are formatted as in scroll mode, so a frame
                                    // reads the same in either view.
                                    if (I_RTR == 1)  //RTR
                                    {
                                        if (I_MODE == 0)
                                        {
                                            strID = ID.ToString("X3");
                                        }
                                        else
                                        {
                                            strID = ID.ToString("X8");
                                        }
                                        // A remote frame still gets a row and a count. Only its
                                        // data column is empty.
                                        strDATA = "";
                                    }
                                    else //Data Frame
                                    {
                                        if (I_MODE == 0)
                                        {
                                            strID = ID.ToString("X3");
                                        }
                                        else
                                        {
                                            strID = ID.ToString("X8");
                                        }
                                        // Example: a classic frame whose DLC maps to 8 prints
                                        // eight hex pairs joined by dashes, 23 characters in all.
                                        strDATA = System.BitConverter.ToString(I_DATA, 0, I_DLC);
                                    }

                                    // MsgValid starts at 0 for every frame. The scan sets it to 1
                                    // for a new ID or 2 for a known one.
                                    MsgValid = 0;
                                    // RowIdx is reset for each frame. The modify call later uses
                                    // the slot where the scan stops.
                                    RowIdx = 0;

                                    // The per-ID tables hold 50 slots, as the clear loop below
                                    // shows, so the scan bound is capped at index 49.
                                    if (CANRowIdx >= MaxSuppCANRxCmdNum)
                                    {
                                        // Example: if MaxSuppCANRxCmdNum is 50 and 50 rows are
                                        // shown, CANRowIdx 50 becomes 49, so the scan covers slots
                                        // 0 to 49.
                                        CANRowIdx = MaxSuppCANRxCmdNum - 1;
                                    }

                                    // The scan runs against the port's own table, CAN1RxFrame or
                                    // CAN2RxFrame.
                                    switch (CANPort)
                                    {
                                        case 1:
                                            // Slots fill in order, so the scan walks from slot 0
                                            // up to the current row count. The first valid slot
                                            // holding this ID is updated (MsgValid 2), and the
                                            // first empty slot is claimed for a new ID (MsgValid
                                            // 1). If every scanned slot is valid and none matches,
                                            // MsgValid stays 0. The frame is then counted and
                                            // recorded but not shown.
                                            for (RowIdx = 0; RowIdx <= CANRowIdx; RowIdx++)
                                            {
                                                // A valid slot is compared by ID. A valid slot with
                                                // a different ID lets the scan go on to the next
                                                // slot.
                                                if (CAN1RxFrame[RowIdx].MsgValid == true)
                                                {
                                                    if (CAN1RxFrame[RowIdx].ID == ID)
                                                    {
                                                        // MsgValid 2 makes the grid update below modify row
                                                        // RowIdx instead of appending a row.
                                                        MsgValid = 2;
                                                        // From here on CANRowIdx holds the arrival count for
                                                        // this ID, not a row index. It goes into the first
                                                        // grid column. Example: Num 4 before this frame
                                                        // makes the row show 5.
                                                        CANRowIdx = CAN1RxFrame[RowIdx].Num + 1;
                                                        // Cycle time in microseconds between this frame and
                                                        // the previous one with the same ID. Seconds are
                                                        // scaled by 1,000,000 and the microsecond part is
                                                        // added. Example: previous 12 s 900000 µs and now 13
                                                        // s 100000 µs give 13100000 - 12900000 = 200000 µs,
                                                        // which is shown below as 0.2000 s.
                                                        MsgCycleDiff = ((TimeSec * 1000000) + TimeuSec) - ((CAN1RxFrame[RowIdx].Time_Sec * 1000000) + CAN1RxFrame[RowIdx].Time_uSec);

                                                        // Max and min are kept per slot across arrivals and
                                                        // are reset only when the table is cleared.
                                                        if (MsgCycleDiff > CAN1RxFrame[RowIdx].Time_MaxDiff)
                                                        {
                                                            CAN1RxFrame[RowIdx].Time_MaxDiff = MsgCycleDiff;
                                                        }
                                                        if (MsgCycleDiff < CAN1RxFrame[RowIdx].Time_MinDiff)
                                                        {
                                                            CAN1RxFrame[RowIdx].Time_MinDiff = MsgCycleDiff;
                                                        }

                                                        // Last cycle, then max/min, in seconds with four
                                                        // decimals. Example: 200000 µs shows as "0.2000".
                                                        strTimeStamp =  string.Format("{0:0.0000} ({1:0.0000}/{2:0.0000})",
                                                                                                                     (MsgCycleDiff/1000000),
                                                                                                                     (CAN1RxFrame[RowIdx].Time_MaxDiff/1000000),
                                                                                                                     (CAN1RxFrame[RowIdx].Time_MinDiff/1000000)); 

                                                        // Storing this arrival's time makes the next
                                                        // difference measure from this frame.
                                                        CAN1RxFrame[RowIdx].MsgValid = true;
                                                        // Num keeps the new count, so the next frame with
                                                        // this ID shows one more.
                                                        CAN1RxFrame[RowIdx].Num = CANRowIdx;
                                                        // ID is written back with the same value, so the
                                                        // slot keeps its ID.
                                                        CAN1RxFrame[RowIdx].ID = ID;
                                                        CAN1RxFrame[RowIdx].Time_Sec = TimeSec;
                                                        CAN1RxFrame[RowIdx].Time_uSec = TimeuSec;
                                                        // The break leaves RowIdx at the matching slot. The
                                                        // modify call below uses it as the row index.
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    // First arrival of this ID: the count starts at 1
                                                    // and there is no cycle time yet, so the timestamp
                                                    // column shows the arrival time.
                                                    MsgValid = 1;
                                                    CANRowIdx = 1;
                                                    strTimeStamp = String.Format("{0}.{1:000000}", TimeSec, TimeuSec);
                                                    // The slot is marked valid with this frame's ID and
                                                    // time. The next frame with this ID finds it and
                                                    // measures its cycle from here.
                                                    CAN1RxFrame[RowIdx].MsgValid = true;
                                                    CAN1RxFrame[RowIdx].Num = 1;
                                                    CAN1RxFrame[RowIdx].ID = ID;
                                                    CAN1RxFrame[RowIdx].Time_Sec = TimeSec;
                                                    CAN1RxFrame[RowIdx].Time_uSec = TimeuSec;

                                                    // Only the first empty slot is claimed, and RowIdx
                                                    // stays at that slot for the add below.
                                                    break;
                                                }
                                            }
                                            break;
                                        case 2:
                                            // Same scan as port 1. Example: with two rows holding
                                            // IDs 0x100 and 0x200, CANRowIdx is 2, so slots 0 to 2
                                            // are scanned. ID 0x200 matches slot 1 and updates row
                                            // 1. ID 0x300 passes both rows and claims empty slot
                                            // 2, which the add call appends as the third row.
                                            for (RowIdx = 0; RowIdx <= CANRowIdx; RowIdx++)
                                            {
                                                if (CAN2RxFrame[RowIdx].MsgValid == true)
                                                {
                                                    if (CAN2RxFrame[RowIdx].ID == ID)
                                                    {
                                                        MsgValid = 2;
                                                        // Num plus one is the count shown for port 2, as for
                                                        // port 1.
                                                        CANRowIdx = CAN2RxFrame[RowIdx].Num + 1;
                                                        // Same cycle-time arithmetic as port 1, in
                                                        // microseconds: 13 s 100000 µs after 12 s 900000 µs
                                                        // gives 200000.
                                                        MsgCycleDiff = ((TimeSec * 1000000) + TimeuSec) - ((CAN2RxFrame[RowIdx].Time_Sec * 1000000) + CAN2RxFrame[RowIdx].Time_uSec);

                                                        // Port 2 tracks max and min per slot in the same way
                                                        // as port 1.
                                                        if (MsgCycleDiff > CAN2RxFrame[RowIdx].Time_MaxDiff)
                                                        {
                                                            CAN2RxFrame[RowIdx].Time_MaxDiff = MsgCycleDiff;
                                                        }
                                                        if (MsgCycleDiff < CAN2RxFrame[RowIdx].Time_MinDiff)
                                                        {
                                                            CAN2RxFrame[RowIdx].Time_MinDiff = MsgCycleDiff;
                                                        }

                                                        // Example: a gap of 200000 µs with a max of 250000
                                                        // and a min of 150000 shows "0.2000
                                                        // (0.2500/0.1500)".
                                                        strTimeStamp =  string.Format("{0:0.0000} ({1:0.0000}/{2:0.0000})",
                                                                                                                     (MsgCycleDiff/1000000),
                                                                                                                     (CAN2RxFrame[RowIdx].Time_MaxDiff/1000000),
                                                                                                                     (CAN2RxFrame[RowIdx].Time_MinDiff/1000000)); 

                                                        // The slot stores this arrival as the reference
                                                        // point for the next cycle time on port 2.
                                                        CAN2RxFrame[RowIdx].MsgValid = true;
                                                        CAN2RxFrame[RowIdx].Num = CANRowIdx;
                                                        CAN2RxFrame[RowIdx].ID = ID;
                                                        CAN2RxFrame[RowIdx].Time_Sec = TimeSec;
                                                        CAN2RxFrame[RowIdx].Time_uSec = TimeuSec;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    // On port 2, the first arrival of an ID claims the
                                                    // empty slot with count 1 and shows the absolute
                                                    // time.
                                                    MsgValid = 1;
                                                    CANRowIdx = 1;
                                                    strTimeStamp = String.Format("{0}.{1:000000}", TimeSec, TimeuSec);
                                                    CAN2RxFrame[RowIdx].MsgValid = true;
                                                    CAN2RxFrame[RowIdx].Num = 1;
                                                    CAN2RxFrame[RowIdx].ID = ID;
                                                    CAN2RxFrame[RowIdx].Time_Sec = TimeSec;
                                                    CAN2RxFrame[RowIdx].Time_uSec = TimeuSec;
                                                    break;
                                                }
                                            }
                                            break;
                                        // Other ports leave MsgValid at 0, so the grid is neither
                                        // added to nor modified.
                                        default:
                                            break;
                                    }

                                    // MsgValid picks the grid action: 1 appends a row, 2 modifies
                                    // a row in place, and 0 does nothing.
                                    switch (MsgValid)
                                    {
                                        case 1:
                                            // The new row is appended at the end of the grid. It
                                            // lines up with the slot just claimed because slots
                                            // and rows fill in the same order.
                                            AddCANRxGrid_RowData(CANPort, new object[] { CANRowIdx,
                                                                                                                       I_MODE,
                                                                                                                       strID,
                                                                                                                       I_RTR,
                                                                                                                       I_FDF,
                                                                                                                       I_DLC,
                                                                                                                       strDATA,
                                                                                                                       strTimeStamp });
                                            break;
                                        case 2:
                                            // The slot index is also the grid row index, so the
                                            // matching row is overwritten in place rather than
                                            // appended.
                                            ModifyCANRxGrid_RowData(CANPort, (int)RowIdx, new object[] { CANRowIdx,
                                                                                                                                   I_MODE,
                                                                                                                                   strID,
                                                                                                                                   I_RTR,
                                                                                                                                   I_FDF,
                                                                                                                                   I_DLC,
                                                                                                                                   strDATA,
                                                                                                                                   strTimeStamp });
                                            break;
                                        default:
                                            break;
                                    }

                                    // strTimeStamp held the cycle-time text for the grid. The
                                    // record file gets the absolute timestamp instead, so the text
                                    // is rebuilt here.
                                    strTimeStamp = String.Format("{0}.{1:000000}", TimeSec, TimeuSec);

                                    // In frame mode the record line has the same layout as in
                                    // scroll mode and uses the absolute timestamp just rebuilt.
                                    if (CANPort == 1)
                                    {
                                        // Here too the record flag is read for each frame.
                                        if (RecordFlag_C1Rx == true)
                                        {
                                            if (twDevice_P1 != null)
                                            {
                                                // Same quoted, fixed-width line as scroll mode, with
                                                // the same column order as the header.
                                                string str = string.Format("\"{0,7}    {1,1}    {2,8}   {3,1}    {4,1}   {5,2}  {6,16}  {7}\"",
                                                                               RecordDataIdx_P1,
                                                                               I_MODE,
                                                                               strID,
                                                                               I_RTR,
                                                                               I_FDF,
                                                                               I_DLC,
                                                                               strTimeStamp,
                                                                               strDATA);

                                                // The line is written and RecordDataIdx_P1 moves on
                                                // to the next number.
                                                twDevice_P1.WriteLine(str);
                                                RecordDataIdx_P1++;
                                            }
                                        }
                                    }
                                    else if (CANPort == 2)
                                    {
                                        // Port 2 recording uses RecordFlag_C2Rx and twDevice_P2.
                                        if (RecordFlag_C2Rx == true)
                                        {
                                            if (twDevice_P2 != null)
                                            {
                                                string str = string.Format("\"{0,7}    {1,1}    {2,8}   {3,1}    {4,1}   {5,2}  {6,16}  {7}\"",
                                                                               RecordDataIdx_P2,
                                                                               I_MODE,
                                                                               strID,
                                                                               I_RTR,
                                                                               I_FDF,
                                                                               I_DLC,
                                                                               strTimeStamp,
                                                                               strDATA);

                                                // As for port 1, the line is written and the port 2
                                                // index moves on.
                                                twDevice_P2.WriteLine(str);
                                                RecordDataIdx_P2++;
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // In frame mode too, the counter label is updated once per batch.
                        if (CANPort == 1)
                        {
                            SetCANRx_RecvCnt(CANPort, CAN1_RecvCnt);
                        }
                        else
                        {
                            SetCANRx_RecvCnt(CANPort, CAN2_RecvCnt);
                        }

                    }

                    // The 500 ms repaint follows the same stopwatch pattern as scroll mode.
                    TimeSpan ts = RefreshSw.Elapsed;

                    if (ts.TotalMilliseconds > 500)
                    {
                        SetCANRxGrid_Refresh(CANPort);
                        RefreshSw.Reset();
                        RefreshSw.Start();
                    }

                    if (DGVClearFlag == true)
                    {
                        // The grid rows are removed first and the table below second, so both are
                        // empty before the next batch.
                        SetCANRxGrid_ClearRow(CANPort);

                        if (CANPort == 1)
                        {
                            // The shared flag is cleared, so each request is handled once.
                            ThreadFlag_C1Rx_ClearDGV = false;

                            // The per-ID table is reset together with the grid, which keeps rows
                            // and slots aligned. Every ID then starts again at count 1.
                            for (RowIdx = 0; RowIdx < MaxSuppCANRxCmdNum; RowIdx++)
                            {
                                // A new CANRxFrame replaces each slot, so every field returns to
                                // its constructed default and the next frame of any ID is treated
                                // as a first arrival.
                                CAN1RxFrame[RowIdx] = new CANRxFrame();
                            }
                        }
                        else
                        {
                            ThreadFlag_C2Rx_ClearDGV = false;

                            // Port 2's table is reset over the same MaxSuppCANRxCmdNum slots.
                            for (RowIdx = 0; RowIdx < MaxSuppCANRxCmdNum; RowIdx++)
                            {
                                CAN2RxFrame[RowIdx] = new CANRxFrame();
                            }
                        }
                    }

                    // Each pass ends with a 1 ms sleep, as in scroll mode.
                    Thread.Sleep(1);
                }
            }
        }
        #endregion "ReadCANRxData - DeviceID, CANPort, ScrollMode"

        #region "WriteCANTxData - DeviceID, CANPort"
        /// <summary>
        /// Transmit loop for one port. Each pass walks every grid row and acts on its Status. The
        /// method never returns.
        /// </summary>
        private void WriteCANTxData(ushort DeviceID, byte CANPort)
        {
            // Status holds the latest driver result. Only 0 counts as success.
            int Status = 0;
            // strID is used only to rebuild a row when hardware repetition ends.
            string strID = "";
            // HWStatus receives the hardware send mode from CANFD_GetCANHWSendMode.
            byte HWStatus = 0;
            // SendFlag starts as true, so a first pass with nothing sent sleeps 1 ms.
            bool SendFlag = true;

            // Each pass reads every row's Status once. A row that changes state is acted on the
            // next time a pass reaches it.
            while (true)
            {
                // A port other than 1 or 2 matches no case, so the loop only sleeps on each pass.
                switch (CANPort)
                {
                    case 1:

                        #region "CANPort Number = 1"
                        // The row count is read on each pass, so rows added to the grid are
                        // covered from the next pass on.
                        for (int i = 0; i < CAN1TxDGV_RowNo; i++)
                        {
                            // This loop itself only ever writes 0 or 3. States 1 and 2 must be set
                            // from outside it before anything is sent.
                            switch (CAN1TxFrame[i].Status) //0 : Stop, 1 : Send, 2 : HWStart, 3 : HWSend(Sec button click)  
                            {
                                case 1:
                                    // Timer 0 means one-shot: the frame is sent once, and the row
                                    // goes back to Stop whether or not the send succeeded.
                                    if (CAN1TxFrame[i].Timer == 0)
                                    {
                                        // Queues one frame for sending with the row's MODE, ID,
                                        // RTR, FDF, DLC and DATA.
                                        Status = CAN_FD.CANFD_SetCANTxMsg(DeviceID, CANPort, CAN1TxFrame[i].MODE,
                                                                                                             CAN1TxFrame[i].ID, CAN1TxFrame[i].RTR,
                                                                                                             CAN1TxFrame[i].FDF,
                                                                                                             CAN1TxFrame[i].DLC, CAN1TxFrame[i].DATA);
                                        // The send counter grows only on success, and its label is
                                        // updated at once.
                                        if (Status == 0)
                                        {
                                            CAN1_SendCnt++;
                                            SetCANTx_SendCnt(CANPort, CAN1_SendCnt);
                                        }
                                        // Setting Status back to 0 keeps the row from being sent
                                        // again on the next pass.
                                        CAN1TxFrame[i].Status = 0;
                                        SendFlag = true;
                                    }
                                    else
                                    {
                                        // A nonzero Timer is a software period in milliseconds.
                                        // The row stays in state 1 and sends each time its
                                        // stopwatch reaches Timer, then restarts the stopwatch. A
                                        // failed send waits for the next period like a successful
                                        // one.
                                        if (CAN1TxFrame[i].sw.Elapsed.TotalMilliseconds >= CAN1TxFrame[i].Timer)
                                        {
                                            // Example: with Timer 100, the row sends once sw shows
                                            // at least 100 ms. The check runs once per pass, so
                                            // real gaps are 100 ms plus up to one pass's delay.
                                            Status = CAN_FD.CANFD_SetCANTxMsg(DeviceID, CANPort, CAN1TxFrame[i].MODE,
                                                                                                                 CAN1TxFrame[i].ID, CAN1TxFrame[i].RTR,
                                                                                                                 CAN1TxFrame[i].FDF,
                                                                                                                 CAN1TxFrame[i].DLC, CAN1TxFrame[i].DATA);
                                            // As in the one-shot branch, only a successful send
                                            // raises the counter.
                                            if (Status == 0)
                                            {
                                                CAN1_SendCnt++;
                                                SetCANTx_SendCnt(CANPort, CAN1_SendCnt);
                                            }
                                            // sw restarts after the send attempt, so the next
                                            // period counts from this check rather than from the
                                            // planned send time.
                                            CAN1TxFrame[i].sw.Reset();
                                            CAN1TxFrame[i].sw.Start();
                                            // SendFlag false makes the end of the pass use
                                            // Sleep(0). That call only yields, so periodic rows
                                            // are checked again sooner than with Sleep(1).
                                            SendFlag = false;
                                        }
                                    }
                                    break;
                                // State 2 loads the row into the hardware's repeat sender. The
                                // whole setup runs within a single pass.
                                case 2:
                                    SendFlag = true;
                                    // Hardware repetition is switched off before the message is
                                    // loaded and back on afterwards. If any of the three calls
                                    // fails, the row returns to Stop.
                                    Status = CAN_FD.CANFD_SetCANHWSendMode(DeviceID, CANPort, 0);
                                    // Each step runs only if the previous one returned 0.
                                    if (Status == 0)
                                    {
                                        // The hardware call receives ten times the Timer value,
                                        // e.g. Timer 20 gives 200. HWSendCnt is passed unchanged.
                                        Status = CAN_FD.CANFD_SetCANHWSendMsg(DeviceID, CANPort, CAN1TxFrame[i].MODE, CAN1TxFrame[i].ID,
                                                                                                                   CAN1TxFrame[i].RTR, CAN1TxFrame[i].FDF,
                                                                                                                   CAN1TxFrame[i].DLC, CAN1TxFrame[i].DATA,
                                                                                                                   (uint)(CAN1TxFrame[i].Timer * 10),
                                                                                                                   CAN1TxFrame[i].HWSendCnt);
                                        if (Status == 0)
                                        {
                                            // Mode 1 starts hardware repetition with the message
                                            // just loaded.
                                            Status = CAN_FD.CANFD_SetCANHWSendMode(DeviceID, CANPort, 1);
                                            if (Status == 0)
                                            {
                                                // Restarting the stopwatch here delays the first
                                                // state-3 poll by 500 ms.
                                                CAN1TxFrame[i].sw.Reset();
                                                CAN1TxFrame[i].sw.Start();
                                                // State 3 passes the row to the polling branch below
                                                // until the hardware reports that it has stopped.
                                                CAN1TxFrame[i].Status = 3;
                                            }
                                            else
                                            {
                                                // Repetition could not be started, so the row
                                                // returns to Stop and the button is left as it is.
                                                CAN1TxFrame[i].Status = 0;
                                            }

                                        }
                                        else
                                        {
                                            // Loading the message failed, so the row returns to
                                            // Stop.
                                            CAN1TxFrame[i].Status = 0;
                                        }
                                    }
                                    else
                                    {
                                        // Turning hardware repetition off failed, so nothing was
                                        // loaded and the row returns to Stop.
                                        CAN1TxFrame[i].Status = 0;
                                    }

                                    break;
                                case 3:
                                    // The hardware mode is polled at most every 500 ms. A failed
                                    // query leaves the stopwatch running, so the next pass queries
                                    // again.
                                    if (CAN1TxFrame[i].sw.Elapsed.TotalMilliseconds >= 500)
                                    {
                                        // HWStatus is cleared before the query, so the value
                                        // tested below comes from this call.
                                        HWStatus = 0;
                                        SendFlag = true;
                                        // The query takes only the device and port, so every row
                                        // in state 3 on this port reads the same mode.
                                        Status = CAN_FD.CANFD_GetCANHWSendMode(DeviceID, CANPort, ref HWStatus);
                                        if (Status == 0)
                                        {
                                            // Mode 0 means the hardware has stopped repeating. The
                                            // row returns to Stop, the HWSend button is restored,
                                            // and the row is redrawn with "NONE" in its last
                                            // column.
                                            if (HWStatus == 0)
                                            {
                                                CAN1TxFrame[i].Status = 0;

                                                // The button text is reset through the marshalling
                                                // helper, since this code runs on the worker thread.
                                                SetCANTx_HWSendBtnText(CANPort, "HWSend");

                                                // MODE 0 gives a three-digit hex ID and any other
                                                // MODE eight digits, the same rule the receive view
                                                // uses.
                                                if (CAN1TxFrame[i].MODE == 0)
                                                {
                                                    strID = String.Format("{0:X3}", CAN1TxFrame[i].ID);
                                                }
                                                else
                                                {
                                                    strID = String.Format("{0:X8}", CAN1TxFrame[i].ID);
                                                }
                                                // Row i is rewritten from its stored fields: row
                                                // number, MODE, ID text, RTR, FDF, strDLC, strDATA
                                                // and Timer as text.
                                                ModifyCANTxGrid_RowData(CANPort, (int)i, new object[] { Convert.ToUInt32(i),
                                                                                                                        CAN1TxFrame[i].MODE,
                                                                                                                        strID, 
                                                                                                                        CAN1TxFrame[i].RTR,
                                                                                                                        CAN1TxFrame[i].FDF,
                                                                                                                        CAN1TxFrame[i].strDLC,
                                                                                                                        CAN1TxFrame[i].strDATA,
                                                                                                                        Convert.ToString(CAN1TxFrame[i].Timer),
                                                                                                                       "NONE" });
                                            }
                                            else
                                            {
                                                // Still repeating: wait another 500 ms before the
                                                // next poll.
                                                CAN1TxFrame[i].sw.Reset();
                                                CAN1TxFrame[i].sw.Start();
                                            }

                                        }
                                    }
                                    break;
                                // State 0 and any unknown value leave this row untouched.
                                default:
                                    SendFlag = true;
                                    break;
                            }
                        }

                        #endregion "CANPort Number = 1"

                        break;

                    // Port 2 runs the same state machine over CAN2TxFrame and CAN2TxDGV_RowNo.
                    case 2:
                        #region "CANPort Number = 2"

                        // As for port 1, the row count is read on each pass.
                        for (int i = 0; i < CAN2TxDGV_RowNo; i++)
                        {
                            switch (CAN2TxFrame[i].Status) //0 : Stop, 1 : Send, 2 : HWStart, 3 : HWSend(Sec button click)  
                            {
                                case 1:
                                    // Same one-shot rule as port 1: with Timer 0 the row returns
                                    // to Stop after a single attempt.
                                    if (CAN2TxFrame[i].Timer == 0)
                                    {
                                        Status = CAN_FD.CANFD_SetCANTxMsg(DeviceID, CANPort, CAN2TxFrame[i].MODE,
                                                                                                             CAN2TxFrame[i].ID, CAN2TxFrame[i].RTR,
                                                                                                             CAN2TxFrame[i].FDF,
                                                                                                             CAN2TxFrame[i].DLC, CAN2TxFrame[i].DATA);
                                        if (Status == 0)
                                        {
                                            CAN2_SendCnt++;
                                            SetCANTx_SendCnt(CANPort, CAN2_SendCnt);
                                        }
                                        // A one-shot row returns to Stop after its single attempt.
                                        CAN2TxFrame[i].Status = 0;
                                        SendFlag = true;
                                    }
                                    else
                                    {
                                        // Periodic rows on port 2 use the same sw-based timing as
                                        // port 1.
                                        if (CAN2TxFrame[i].sw.Elapsed.TotalMilliseconds >= CAN2TxFrame[i].Timer)
                                        {
                                            Status = CAN_FD.CANFD_SetCANTxMsg(DeviceID, CANPort, CAN2TxFrame[i].MODE,
                                                                                                                 CAN2TxFrame[i].ID, CAN2TxFrame[i].RTR,
                                                                                                                 CAN2TxFrame[i].FDF,
                                                                                                                 CAN2TxFrame[i].DLC, CAN2TxFrame[i].DATA);
                                            if (Status == 0)
                                            {
                                                CAN2_SendCnt++;
                                                SetCANTx_SendCnt(CANPort, CAN2_SendCnt);
                                            }
                                            // sw restarts after the attempt, so the next period
                                            // counts from here.
                                            CAN2TxFrame[i].sw.Reset();
                                            CAN2TxFrame[i].sw.Start();
                                            // A periodic send makes the pass end with Sleep(0)
                                            // unless a later row sets SendFlag back to true.
                                            SendFlag = false;
                                        }
                                    }
                                    break;
                                // Hardware start for port 2 runs off, load, on, and each step runs
                                // only if the one before succeeded.
                                case 2:
                                    SendFlag = true;
                                    Status = CAN_FD.CANFD_SetCANHWSendMode(DeviceID, CANPort, 0);
                                    if (Status == 0)
                                    {
                                        // As on port 1, the hardware receives ten times the Timer
                                        // value, e.g. Timer 20 gives 200.
                                        Status = CAN_FD.CANFD_SetCANHWSendMsg(DeviceID, CANPort, CAN2TxFrame[i].MODE, CAN2TxFrame[i].ID,
                                                                                                                   CAN2TxFrame[i].RTR, CAN2TxFrame[i].FDF,
                                                                                                                   CAN2TxFrame[i].DLC, CAN2TxFrame[i].DATA,
                                                                                                                   (uint)(CAN2TxFrame[i].Timer * 10),
                                                                                                                   CAN2TxFrame[i].HWSendCnt);
                                        if (Status == 0)
                                        {
                                            // Mode 1 starts repetition on port 2.
                                            Status = CAN_FD.CANFD_SetCANHWSendMode(DeviceID, CANPort, 1);
                                            if (Status == 0)
                                            {
                                                CAN2TxFrame[i].sw.Reset();
                                                CAN2TxFrame[i].sw.Start();
                                                // The row now waits in state 3 for the hardware to
                                                // finish.
                                                CAN2TxFrame[i].Status = 3;
                                            }
                                            else
                                            {
                                                CAN2TxFrame[i].Status = 0;
                                            }

                                        }
                                        else
                                        {
                                            CAN2TxFrame[i].Status = 0;
                                        }
                                    }
                                    else
                                    {
                                        CAN2TxFrame[i].Status = 0;
                                    }

                                    break;
                                case 3:
                                    // Polls at most once every 500 ms, timed by the row's sw.
                                    if (CAN2TxFrame[i].sw.Elapsed.TotalMilliseconds >= 500)
                                    {
                                        HWStatus = 0;
                                        SendFlag = true;
                                        // Queries port 2's hardware mode. A failed query is
                                        // repeated on the next pass.
                                        Status = CAN_FD.CANFD_GetCANHWSendMode(DeviceID, CANPort, ref HWStatus);
                                        if (Status == 0)
                                        {
                                            // Mode 0 means the hardware has stopped repeating. The
                                            // row returns to Stop and is redrawn with "NONE" in
                                            // its last column.
                                            if (HWStatus == 0)
                                            {
                                                CAN2TxFrame[i].Status = 0;
                                                // Restores port 2's HWSend button through the
                                                // marshalling helper.
                                                SetCANTx_HWSendBtnText(CANPort, "HWSend");

                                                if (CAN2TxFrame[i].MODE == 0)
                                                {
                                                    strID = String.Format("{0:X3}", CAN2TxFrame[i].ID);
                                                }
                                                else
                                                {
                                                    strID = String.Format("{0:X8}", CAN2TxFrame[i].ID);
                                                }
                                                // Redraws row i from its stored fields, with "NONE"
                                                // as the last value.
                                                ModifyCANTxGrid_RowData(CANPort, (int)i, new object[] { Convert.ToUInt32(i),
                                                                                                                        CAN2TxFrame[i].MODE,
                                                                                                                        strID, 
                                                                                                                        CAN2TxFrame[i].RTR,
                                                                                                                        CAN2TxFrame[i].FDF,
                                                                                                                        CAN2TxFrame[i].strDLC,
                                                                                                                        CAN2TxFrame[i].strDATA,
                                                                                                                        Convert.ToString(CAN2TxFrame[i].Timer),
                                                                                                                       "NONE" });
                                            }
                                            else
                                            {
                                                // Repetition is still running, so sw restarts for
                                                // another 500 ms wait.
                                                CAN2TxFrame[i].sw.Reset();
                                                CAN2TxFrame[i].sw.Start();
                                            }

                                        }
                                    }
                                    break;
                                // Stop and unknown states leave the row untouched.
                                default:
                                    SendFlag = true;
                                    break;
                            }
                        }

                        #endregion "CANPort Number = 2"

                        break;
                }

                // SendFlag keeps its value across passes, and each row that assigns it overwrites
                // it. The last such row in a pass decides the sleep.
                if (SendFlag == true)
                {
                    // Sleep(1) keeps an idle loop from occupying a core. Sleep(0) only gives up
                    // the rest of the time slice.
                    Thread.Sleep(1);
                }
                else
                {
                    // Example: with a single periodic row, SendFlag stays false after its first
                    // send, because no other row sets it again, so every later pass ends in
                    // Sleep(0).
                    Thread.Sleep(0);
                }
            }
        }
        #endregion "WriteCANTxData - DeviceID, CANPort"

        #region "ReInitModule"
        /// <summary>
        /// The disconnect handler does all of the reinitialising; this method adds no steps of its
        /// own.
        /// </summary>
        public void ReInitModule()
        {
            // Runs the disconnect handler with null sender and event args, so that handler must
            // not rely on either.
            tspDisconnect_Click(null, null);
        }
        #endregion "ReInitModule"

	}

}
