/*
 * Manages the CAN ID filter lists on the module configuration form for two ports. It can read port
 * 2's acceptance ID ranges from the device, write either port's ranges to the device, clear the
 * list or delete one row, save a port's lists to an INI-style text file, and load port 1's lists
 * from such a file. Each list lives in three parallel places that the handlers keep in step: a
 * frame array, a DataTable with text and numeric columns, and a grid showing row index and hex
 * text. A RowNo count says how many leading frame slots are in use, and Set and Save read only
 * those frames. The get, set, clear and delete handlers act on the standard or the extended list
 * depending on which tab is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CAN_FD_Net;
using System.IO; 

namespace I_7565_FD_Utility
{
    public partial class frmModuleConfig : Form
    {
        /// <summary>
        /// Reads port 2's global filter settings first, then only the list on the selected tab, and
        /// rebuilds that list's frames, table and grid from what the device returns.
        /// </summary>
        private void btnGetlistID_P2_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            // Number of entries that will actually be shown: the device's reported count, capped
            // at the grid capacity.
            UInt16 IDListSize = 0;

            // Fills the shared CAN2 fields through ref, including the standard and extended list
            // sizes. The size fields are what tell the code below how many returned array entries
            // are valid.
            iRet = CAN_FD.CANFD_GetCANGlobalFilter(CANFD_DEVID, 2, ref CAN2RejectRFS, ref CAN2RejectRFE, ref CAN2STDFIDListSize, ref CAN2EXTFIDListSize);

            if (iRet == 0)  // 獲取CAN FD模組廣域過濾器參數成功
            {
                // If neither tab matches, the method ends after the global read and changes no
                // list.
                if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageSTD_P2"])
                {
                    UInt16 i = 0;

                    // Sized to the grid's row capacity and filled by the call below.
                    UInt16[] STDIDStart = new UInt16[DGVListSTDSuppMaxRowCount];
                    UInt16[] STDIDEnd = new UInt16[DGVListSTDSuppMaxRowCount];

                    iRet = CAN_FD.CANFD_GetCANSTDIDFilter(CANFD_DEVID, 2, STDIDStart, STDIDEnd);

                    if (iRet == 0)  // 獲取CAN FD模組 2.0A 接受/過濾器 ID範圍 成功 
                    {
                        // The old rows are cleared only after the device read succeeds, so a
                        // failed read leaves the previous list on screen.
                        dgvSTDCANID_P2.Rows.Clear();
                        DataTable_CAN2STDDGV.Rows.Clear();

                        for (i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                        {
                            // Every slot is reset, not just the ones about to be filled, so no
                            // entry from an earlier, longer list survives past the new count.
                            CAN2STDFrame[i] = new CANFilterListFrame();
                        }
                        CAN2STDDGV_RowNo = 0;
                        // -1 means no row is selected, so the delete handler does nothing until
                        // the user picks a row.
                        CAN2STDDGV_SelectedRowNo = -1;

                        // Example: a device count of 10 within capacity gives 10. A count larger
                        // than capacity is cut down to capacity, so the loop never indexes past
                        // the arrays.
                        IDListSize = CAN2STDFIDListSize <= DGVListSTDSuppMaxRowCount ? CAN2STDFIDListSize : DGVListSTDSuppMaxRowCount;

                        for (i = 0; i < IDListSize; i++)
                        {
                            string str = "";

                            CAN2STDFrame[i].CANID_Start = STDIDStart[i];
                            CAN2STDFrame[i].CANID_End = STDIDEnd[i];

                            // Keeps the low 11 bits of a standard ID and formats them as three
                            // uppercase hex digits. For example, 0x5 becomes "5", then "005";
                            // 0x7A3 becomes "7A3".
                            str = Convert.ToString(STDIDStart[i] & 0x7ff, 16);
                            str = str.ToUpper().PadLeft(3, '0');
                            CAN2STDFrame[i].str_canid_start = str;

                            str = Convert.ToString(STDIDEnd[i] & 0x7ff, 16);
                            str = str.ToUpper().PadLeft(3, '0');
                            CAN2STDFrame[i].str_canid_end = str;

                            // Table column order is start text, end text, start value, end value.
                            // The delete handlers write back in this same order.
                            DataTable_CAN2STDDGV.Rows.Add(new object[] { CAN2STDFrame[i].str_canid_start, CAN2STDFrame[i].str_canid_end, 
                                                                         CAN2STDFrame[i].CANID_Start, CAN2STDFrame[i].CANID_End});

                            // The grid's first column is the zero-based row index, followed by the
                            // two hex strings.
                            dgvSTDCANID_P2.Rows.Add(new object[] { i, CAN2STDFrame[i].str_canid_start, CAN2STDFrame[i].str_canid_end });
                        }

                        // Update the current number of records in the DataGridView CAN2STDDGV.
                        CAN2STDDGV_RowNo = IDListSize;
                    }
                    else
                    {
                        // A failed list read leaves the current grid, table and frames untouched.
                        MessageBox.Show(String.Format("Get CAN standard IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageEXT_P2"])
                {
                    UInt16 i = 0;

                    UInt32[] EXTIDStart = new UInt32[DGVListEXTSuppMaxRowCount];
                    UInt32[] EXTIDEnd = new UInt32[DGVListEXTSuppMaxRowCount];

                    // Extended counterpart of the standard read, using 32-bit arrays for 29-bit
                    // IDs.
                    iRet = CAN_FD.CANFD_GetCANEXTIDFilter(CANFD_DEVID, 2, EXTIDStart, EXTIDEnd);

                    if (iRet == 0)  // 獲取CAN FD模組 2.0B 接受/過濾器 ID範圍 成功 
                    {
                        // Cleared only after a successful read, as in the standard branch.
                        dgvEXTCANID_P2.Rows.Clear();
                        DataTable_CAN2EXTDGV.Rows.Clear();

                        for (i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                        {
                            CAN2EXTFrame[i] = new CANFilterListFrame();
                        }

                        CAN2EXTDGV_RowNo = 0;
                        CAN2EXTDGV_SelectedRowNo = -1;

                        // The extended count is capped at the 64-entry arrays.
                        IDListSize = CAN2EXTFIDListSize <= DGVListEXTSuppMaxRowCount ? CAN2EXTFIDListSize : DGVListEXTSuppMaxRowCount;

                        for (i = 0; i < IDListSize; i++)
                        {
                            string str = "";

                            CAN2EXTFrame[i].CANID_Start = EXTIDStart[i];
                            CAN2EXTFrame[i].CANID_End = EXTIDEnd[i];

                            // Keeps the low 29 bits and pads to eight hex digits. For example,
                            // 0x1ABCDE becomes "1ABCDE", then "001ABCDE".
                            str = Convert.ToString(EXTIDStart[i] & 0x1fffffff, 16);
                            str = str.ToUpper().PadLeft(8, '0');
                            CAN2EXTFrame[i].str_canid_start = str;

                            str = Convert.ToString(EXTIDEnd[i] & 0x1fffffff, 16);
                            str = str.ToUpper().PadLeft(8, '0');
                            CAN2EXTFrame[i].str_canid_end = str;

                            DataTable_CAN2EXTDGV.Rows.Add(new object[] { CAN2EXTFrame[i].str_canid_start, CAN2EXTFrame[i].str_canid_end,
                                                                         CAN2EXTFrame[i].CANID_Start, CAN2EXTFrame[i].CANID_End});

                            // Grid rows carry the index plus hex text; the numeric values are kept
                            // only in the table and the frames.
                            dgvEXTCANID_P2.Rows.Add(new object[] { i, CAN2EXTFrame[i].str_canid_start, CAN2EXTFrame[i].str_canid_end });
                        }

                        // Update the current number of records in the DataGridView CAN2EXTDGV.
                        CAN2EXTDGV_RowNo = IDListSize;
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Get CAN extended IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // When the global read fails, neither list is requested and nothing on screen
                // changes.
                MessageBox.Show(String.Format("Get CAN ID filter parameters error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends port 1's list from the selected tab to the device. It builds the arrays from the
        /// frame slots rather than from the grid.
        /// </summary>
        private void btnSetlistID_P1_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            UInt16 IDListSize = 0;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                UInt16 i = 0;

                UInt16[] STDIDStart = new UInt16[DGVListSTDSuppMaxRowCount];
                UInt16[] STDIDEnd = new UInt16[DGVListSTDSuppMaxRowCount];

                // STD ID Number
                IDListSize = (UInt16)CAN1STDDGV_RowNo;
                
                // Only the first RowNo frames are copied; the rest of each array stays zero. With
                // RowNo = 3, entries 0 to 2 are filled and the count 3 is passed.
                for (i = 0; i < IDListSize; i++)
                {
                    // The cast narrows the frame value to the 16-bit element type of the standard
                    // arrays.
                    STDIDStart[i] = (UInt16)CAN1STDFrame[i].CANID_Start;
                    STDIDEnd[i] = (UInt16)CAN1STDFrame[i].CANID_End;
                }

                // Port number 1, with the row count passed next to full-capacity arrays.
                iRet = CAN_FD.CANFD_SetCANSTDIDFilter(CANFD_DEVID, 1, IDListSize, STDIDStart, STDIDEnd);

                // Success is silent; only a non-zero return code is reported.
                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("Set CAN standard IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                UInt16 i = 0;

                UInt32[] EXTIDStart = new UInt32[DGVListEXTSuppMaxRowCount];
                UInt32[] EXTIDEnd = new UInt32[DGVListEXTSuppMaxRowCount];

                // EXT ID Number 
                IDListSize = (UInt16)CAN1EXTDGV_RowNo;

                for (i = 0; i < IDListSize; i++)
                {
                    // Extended values are copied as they are, with no cast.
                    EXTIDStart[i] = CAN1EXTFrame[i].CANID_Start;
                    EXTIDEnd[i] = CAN1EXTFrame[i].CANID_End;
                }

                // Port 1 extended list, sent the same way as the standard one.
                iRet = CAN_FD.CANFD_SetCANEXTIDFilter(CANFD_DEVID, 1, IDListSize, EXTIDStart, EXTIDEnd);

                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("Set CAN extended IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Port 2 version of the set handler, reading the CAN2 frames and counts.
        /// </summary>
        private void btnSetlistID_P2_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            UInt16 IDListSize = 0;

            if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageSTD_P2"])
            {
                UInt16 i = 0;

                UInt16[] STDIDStart = new UInt16[DGVListSTDSuppMaxRowCount];
                UInt16[] STDIDEnd = new UInt16[DGVListSTDSuppMaxRowCount];

                // STD ID Number
                IDListSize = (UInt16)CAN2STDDGV_RowNo;

                for (i = 0; i < IDListSize; i++)
                {
                    STDIDStart[i] = (UInt16)CAN2STDFrame[i].CANID_Start;
                    STDIDEnd[i] = (UInt16)CAN2STDFrame[i].CANID_End;
                }

                // Port number 2 is the only difference from the port 1 call.
                iRet = CAN_FD.CANFD_SetCANSTDIDFilter(CANFD_DEVID, 2, IDListSize, STDIDStart, STDIDEnd);

                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("Set CAN standard IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageEXT_P2"])
            {
                UInt16 i = 0;

                UInt32[] EXTIDStart = new UInt32[DGVListEXTSuppMaxRowCount];
                UInt32[] EXTIDEnd = new UInt32[DGVListEXTSuppMaxRowCount];

                // EXT ID Number 
                IDListSize = (UInt16)CAN2EXTDGV_RowNo;

                for (i = 0; i < IDListSize; i++)
                {
                    EXTIDStart[i] = CAN2EXTFrame[i].CANID_Start;
                    EXTIDEnd[i] = CAN2EXTFrame[i].CANID_End;
                }

                // Only the first CAN2EXTDGV_RowNo entries of the arrays were filled above.
                iRet = CAN_FD.CANFD_SetCANEXTIDFilter(CANFD_DEVID, 2, IDListSize, EXTIDStart, EXTIDEnd);

                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("Set CAN extended IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Empties port 1's list on the selected tab locally. The device filter is not changed
        /// until Set is pressed.
        /// </summary>
        private void btnClearTable_P1_Click(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                dgvSTDCANID_P1.Rows.Clear();
                DataTable_CAN1STDDGV.Rows.Clear();

                for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                {
                    // All slots get fresh frames, so later adds start from clean entries.
                    CAN1STDFrame[i] = new CANFilterListFrame();
                }
                CAN1STDDGV_RowNo = 0;
                // Resetting the selection keeps a later delete from acting on a row that no longer
                // exists.
                CAN1STDDGV_SelectedRowNo = -1;
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                dgvEXTCANID_P1.Rows.Clear();
                DataTable_CAN1EXTDGV.Rows.Clear();

                for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                {
                    CAN1EXTFrame[i] = new CANFilterListFrame();
                }

                CAN1EXTDGV_RowNo = 0;
                CAN1EXTDGV_SelectedRowNo = -1;
            }
        }

        /// <summary>
        /// Port 2 version of the clear handler.
        /// </summary>
        private void btnClearTable_P2_Click(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageSTD_P2"])
            {
                dgvSTDCANID_P2.Rows.Clear();
                DataTable_CAN2STDDGV.Rows.Clear();

                for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                {
                    CAN2STDFrame[i] = new CANFilterListFrame();
                }
                CAN2STDDGV_RowNo = 0;
                CAN2STDDGV_SelectedRowNo = -1;
            }
            else if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageEXT_P2"])
            {
                dgvEXTCANID_P2.Rows.Clear();
                DataTable_CAN2EXTDGV.Rows.Clear();

                for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                {
                    CAN2EXTFrame[i] = new CANFilterListFrame();
                }

                CAN2EXTDGV_RowNo = 0;
                CAN2EXTDGV_SelectedRowNo = -1;
            }
        }

        /// <summary>
        /// Removes the selected row from port 1's list on the current tab. Later rows shift up one
        /// place in the frames, the table and the grid, so indices stay contiguous from 0.
        /// </summary>
        private void btnDelRow_P1_Click(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                // Index of the selected row; negative means nothing is selected.
                int delrow = CAN1STDDGV_SelectedRowNo;

                if (delrow >= 0)  // 使用者點擊了一個可刪除的記錄時執行    
                {
                    // The slot gets a fresh frame. If rows follow it, the first pass of the loop
                    // overwrites it with the next frame; if it was the last row, it stays fresh.
                    CAN1STDFrame[delrow] = null;
                    CAN1STDFrame[delrow] = new CANFilterListFrame();

                    // 從刪除的記錄行開始，後面的所有記錄上移一格
                    for (int i = delrow + 1; i < CAN1STDDGV_RowNo; i++)
                    {
                        int u = 0;
                        int v = 0;
                        DataRow aDataRow = null;
                        DataGridViewRow aGridRow = null;
                        object[] objValues = null;

                        // Slot i-1 takes the Clone of frame i. Slots at or beyond the new RowNo
                        // are not reset here, and Set and Save never read past RowNo.
                        CAN1STDFrame[i - 1] = (CANFilterListFrame)CAN1STDFrame[i].Clone();

                        // Existing table and grid rows are rewritten in place rather than removed,
                        // so only the final, surplus row has to be removed after the loop.
                        aDataRow = DataTable_CAN1STDDGV.Rows[i - 1];
                        aGridRow = dgvSTDCANID_P1.Rows[i - 1];

                        // Element 0 is the new row index; elements 1–2 are the hex strings and 3–4
                        // the numeric start and end.
                        objValues = new object[] { i - 1, CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end, 
                                                   CAN1STDFrame[i].CANID_Start, CAN1STDFrame[i].CANID_End };

                        // The four table columns take elements 1–4, in the same column order the
                        // rows were added with.
                        for (u = 0; u < 4; u++)
                        {
                            aDataRow[u] = objValues[u + 1];
                        }

                        // The three grid cells take elements 0–2, which also renumbers the index
                        // column after the shift.
                        for (v = 0; v < 3; v++)
                        {
                            aGridRow.Cells[v].Value = objValues[v];
                        }
                    }

                    // After the decrement the count equals the index of the leftover last row,
                    // which the next two lines remove.
                    CAN1STDDGV_RowNo--;
                    dgvSTDCANID_P1.Rows.RemoveAt((int)CAN1STDDGV_RowNo);
                    DataTable_CAN1STDDGV.Rows.RemoveAt((int)CAN1STDDGV_RowNo);

                    // Example with 5 rows: deleting row 2 leaves count 4 and selection 2, which
                    // now points at the old row 3. Deleting row 4 gives 4 ≥ 4, so selection
                    // becomes 3. Deleting the only row gives 0 ≥ 0, so selection becomes -1.
                    if (CAN1STDDGV_SelectedRowNo >= CAN1STDDGV_RowNo)
                    {
                        CAN1STDDGV_SelectedRowNo--;
                    }
                }
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                // Extended-list delete, with the same shifting steps as the standard branch.
                int delrow = CAN1EXTDGV_SelectedRowNo;

                if (delrow >= 0)  // 使用者點擊了一個可刪除的記錄時執行    
                {
                    CAN1EXTFrame[delrow] = null;
                    CAN1EXTFrame[delrow] = new CANFilterListFrame();

                    // 從刪除的記錄行開始，後面的所有記錄上移一格
                    for (int i = delrow + 1; i < CAN1EXTDGV_RowNo; i++)
                    {
                        int u = 0;
                        int v = 0;

                        DataRow aDataRow = null;
                        DataGridViewRow aGridRow = null;
                        object[] objValues = null;

                        // Moves extended frame i down one slot, as in the standard branch.
                        CAN1EXTFrame[i - 1] = (CANFilterListFrame)CAN1EXTFrame[i].Clone();

                        aDataRow = DataTable_CAN1EXTDGV.Rows[i - 1];
                        aGridRow = dgvEXTCANID_P1.Rows[i - 1];

                        objValues = new object[] { i - 1, CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end, 
                                                   CAN1EXTFrame[i].CANID_Start, CAN1EXTFrame[i].CANID_End };

                        for (u = 0; u < 4; u++)
                        {
                            aDataRow[u] = objValues[u + 1];
                        }

                        for (v = 0; v < 3; v++)
                        {
                            aGridRow.Cells[v].Value = objValues[v];
                        }
                    }

                    // The count is decremented before RemoveAt so it indexes the surplus last row.
                    CAN1EXTDGV_RowNo--;
                    dgvEXTCANID_P1.Rows.RemoveAt((int)CAN1EXTDGV_RowNo);
                    DataTable_CAN1EXTDGV.Rows.RemoveAt((int)CAN1EXTDGV_RowNo);

                    // Keeps the selection within the shortened list, or sets it to -1 when the
                    // list becomes empty.
                    if (CAN1EXTDGV_SelectedRowNo >= CAN1EXTDGV_RowNo)
                    {
                        CAN1EXTDGV_SelectedRowNo--;
                    }
                }
            }

        }

        /// <summary>
        /// Port 2 version of the delete handler, with the same shift-up and selection rules.
        /// </summary>
        private void btnDelRow_P2_Click(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageSTD_P2"])
            {
                int delrow = CAN2STDDGV_SelectedRowNo;

                if (delrow >= 0)  // 使用者點擊了一個可刪除的記錄時執行    
                {
                    CAN2STDFrame[delrow] = null;
                    CAN2STDFrame[delrow] = new CANFilterListFrame();

                    // 從刪除的記錄行開始，後面的所有記錄上移一格
                    for (int i = delrow + 1; i < CAN2STDDGV_RowNo; i++)
                    {
                        int u = 0;
                        int v = 0;
                        DataRow aDataRow = null;
                        DataGridViewRow aGridRow = null;
                        object[] objValues = null;

                        // Frame i is copied down to slot i-1, and the table and grid rows at i-1
                        // are rewritten below.
                        CAN2STDFrame[i - 1] = (CANFilterListFrame)CAN2STDFrame[i].Clone();

                        aDataRow = DataTable_CAN2STDDGV.Rows[i - 1];
                        aGridRow = dgvSTDCANID_P2.Rows[i - 1];

                        objValues = new object[] { i - 1, CAN2STDFrame[i].str_canid_start, CAN2STDFrame[i].str_canid_end, 
                                                   CAN2STDFrame[i].CANID_Start, CAN2STDFrame[i].CANID_End };

                        for (u = 0; u < 4; u++)
                        {
                            aDataRow[u] = objValues[u + 1];
                        }

                        for (v = 0; v < 3; v++)
                        {
                            aGridRow.Cells[v].Value = objValues[v];
                        }
                    }

                    // The shortened count indexes the row to drop from both the grid and the
                    // table.
                    CAN2STDDGV_RowNo--;
                    dgvSTDCANID_P2.Rows.RemoveAt((int)CAN2STDDGV_RowNo);
                    DataTable_CAN2STDDGV.Rows.RemoveAt((int)CAN2STDDGV_RowNo);

                    // Same selection adjustment as port 1: move back one only when the selection
                    // falls past the new end.
                    if (CAN2STDDGV_SelectedRowNo >= CAN2STDDGV_RowNo)
                    {
                        CAN2STDDGV_SelectedRowNo--;
                    }
                }
            }
            else if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageEXT_P2"])
            {
                int delrow = CAN2EXTDGV_SelectedRowNo;

                if (delrow >= 0)  // 使用者點擊了一個可刪除的記錄時執行    
                {
                    CAN2EXTFrame[delrow] = null;
                    CAN2EXTFrame[delrow] = new CANFilterListFrame();

                    // 從刪除的記錄行開始，後面的所有記錄上移一格
                    for (int i = delrow + 1; i < CAN2EXTDGV_RowNo; i++)
                    {
                        int u = 0;
                        int v = 0;

                        DataRow aDataRow = null;
                        DataGridViewRow aGridRow = null;
                        object[] objValues = null;

                        // Shifts port 2 extended frames down one slot.
                        CAN2EXTFrame[i - 1] = (CANFilterListFrame)CAN2EXTFrame[i].Clone();

                        aDataRow = DataTable_CAN2EXTDGV.Rows[i - 1];
                        aGridRow = dgvEXTCANID_P2.Rows[i - 1];

                        objValues = new object[] { i - 1, CAN2EXTFrame[i].str_canid_start, CAN2EXTFrame[i].str_canid_end, 
                                                   CAN2EXTFrame[i].CANID_Start, CAN2EXTFrame[i].CANID_End };

                        for (u = 0; u < 4; u++)
                        {
                            aDataRow[u] = objValues[u + 1];
                        }

                        for (v = 0; v < 3; v++)
                        {
                            aGridRow.Cells[v].Value = objValues[v];
                        }
                    }

                    CAN2EXTDGV_RowNo--;
                    dgvEXTCANID_P2.Rows.RemoveAt((int)CAN2EXTDGV_RowNo);
                    DataTable_CAN2EXTDGV.Rows.RemoveAt((int)CAN2EXTDGV_RowNo);

                    // Selection stays inside the list, or becomes -1 when the list is empty.
                    if (CAN2EXTDGV_SelectedRowNo >= CAN2EXTDGV_RowNo)
                    {
                        CAN2EXTDGV_SelectedRowNo--;
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes both of port 1's lists, standard and extended, to one text file whatever tab is
        /// selected.
        /// </summary>
        private void btnSaveFile_P1_Click(object sender, EventArgs e)
        {
            // The button is disabled while the dialog and the write run. Because the catch handles
            // every exception, the re-enable at the end always runs.
            btnSaveFile_P1.Enabled = false;

            try
            {
                SaveFileDialog savefile = new SaveFileDialog();

                // The dialog opens in the application folder with a port-specific default name.
                savefile.InitialDirectory = App.app.Path;
                savefile.FileName = "can_id_filter_port1";
                savefile.Filter = "CAN ID Filter Files (*.ini)|*.ini";

                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    string name = savefile.FileName;

                    // An empty name gets a warning and no file.
                    if (name != "")
                    {
                        // A name that doesn't end in ".ini" gets the suffix added. For example,
                        // "filter" becomes "filter.ini" and "a.ini" stays as it is; names of four
                        // characters or fewer always get it.
                        if (name.Length > 4)
                        {
                            if (name.Substring((name.Length - 4)) != ".ini")
                            {
                                name = name + ".ini";
                            }

                        }
                        else
                        {
                            name = name + ".ini";
                        }

                        // Save to file
                        TextWriter savefile_object = new StreamWriter(name);

                        // StreamWriter with a path creates the file or overwrites an existing one.
                        // The layout is INI-style: a bracketed section line, key=value lines, then
                        // a blank line.
                        savefile_object.WriteLine("[FileName]");
                        // This Name value is what the load handler checks before accepting a file.
                        savefile_object.WriteLine("Name=" + Global.DeviceName + "_CANID_Filter");
                        savefile_object.WriteLine("");

                        savefile_object.WriteLine("[STDListNum]");
                        // The counts come before the entries so the loader knows how many numbered
                        // sections to look for.
                        savefile_object.WriteLine("STDListNum=" + Convert.ToString(CAN1STDDGV_RowNo));
                        savefile_object.WriteLine("");

                        savefile_object.WriteLine("[EXTListNum]");
                        savefile_object.WriteLine("EXTListNum=" + Convert.ToString(CAN1EXTDGV_RowNo));
                        savefile_object.WriteLine("");
                        
                        // Sections are numbered from 0 with no gaps. CID1 and CID2 are written as
                        // decimal, which the loader parses back with Convert.ToUInt32.
                        for (int i = 0; i < CAN1STDDGV_RowNo; i++)
                        {
                            savefile_object.WriteLine("[STDFilterCID_" + Convert.ToString(i) + "]");
                            savefile_object.WriteLine("CID1=" + Convert.ToString(CAN1STDFrame[i].CANID_Start));
                            savefile_object.WriteLine("CID2=" + Convert.ToString(CAN1STDFrame[i].CANID_End));
                            savefile_object.WriteLine("");
                        }
                        for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                        {
                            savefile_object.WriteLine("[EXTFilterCID_" + Convert.ToString(i) + "]");
                            savefile_object.WriteLine("CID1=" + Convert.ToString(CAN1EXTFrame[i].CANID_Start));
                            savefile_object.WriteLine("CID2=" + Convert.ToString(CAN1EXTFrame[i].CANID_End));
                            savefile_object.WriteLine("");
                        }
                        
                        // Close flushes the text to disk; the success message is shown only after
                        // it.
                        savefile_object.Close();
                        MessageBox.Show(String.Format("Save data into {0} successfully.", name), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Illegal file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown for any failure in the
                // dialog, the file creation or the writes.
                MessageBox.Show(String.Format("Fail to save data, {0}", ex.ToString()));
            }

            btnSaveFile_P1.Enabled = true;
        }

        /// <summary>
        /// Port 2 version of the save handler: same file layout, using the CAN2 counts and frames
        /// and a port 2 default file name.
        /// </summary>
        private void btnSaveFile_P2_Click(object sender, EventArgs e)
        {
            btnSaveFile_P2.Enabled = false;

            try
            {
                SaveFileDialog savefile = new SaveFileDialog();

                savefile.InitialDirectory = App.app.Path;
                savefile.FileName = "can_id_filter_port2";
                savefile.Filter = "CAN ID Filter Files (*.ini)|*.ini";

                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    string name = savefile.FileName;

                    if (name != "")
                    {
                        if (name.Length > 4)
                        {
                            if (name.Substring((name.Length - 4)) != ".ini")
                            {
                                name = name + ".ini";
                            }

                        }
                        else
                        {
                            name = name + ".ini";
                        }

                        // Save to file
                        TextWriter savefile_object = new StreamWriter(name);

                        savefile_object.WriteLine("[FileName]");
                        // The header uses the same device-based name as port 1, so the loader
                        // accepts files saved from either port.
                        savefile_object.WriteLine("Name=" + Global.DeviceName + "_CANID_Filter");
                        savefile_object.WriteLine("");

                        savefile_object.WriteLine("[STDListNum]");
                        savefile_object.WriteLine("STDListNum=" + Convert.ToString(CAN2STDDGV_RowNo));
                        savefile_object.WriteLine("");

                        savefile_object.WriteLine("[EXTListNum]");
                        savefile_object.WriteLine("EXTListNum=" + Convert.ToString(CAN2EXTDGV_RowNo));
                        savefile_object.WriteLine("");
                        
                        // Standard entries first, then extended, each numbered from 0.
                        for (int i = 0; i < CAN2STDDGV_RowNo; i++)
                        {
                            savefile_object.WriteLine("[STDFilterCID_" + Convert.ToString(i) + "]");
                            savefile_object.WriteLine("CID1=" + Convert.ToString(CAN2STDFrame[i].CANID_Start));
                            savefile_object.WriteLine("CID2=" + Convert.ToString(CAN2STDFrame[i].CANID_End));
                            savefile_object.WriteLine("");
                        }
                        for (int i = 0; i < CAN2EXTDGV_RowNo; i++)
                        {
                            savefile_object.WriteLine("[EXTFilterCID_" + Convert.ToString(i) + "]");
                            savefile_object.WriteLine("CID1=" + Convert.ToString(CAN2EXTFrame[i].CANID_Start));
                            savefile_object.WriteLine("CID2=" + Convert.ToString(CAN2EXTFrame[i].CANID_End));
                            savefile_object.WriteLine("");
                        }

                        savefile_object.Close();
                        MessageBox.Show(String.Format("Save data into {0} successfully.", name), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Illegal file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Fail to save data, {0}", ex.ToString()));
            }

            btnSaveFile_P2.Enabled = true;
        }

        /// <summary>
        /// Loads a saved file into port 1's standard and extended lists, replacing both.
        /// </summary>
        private void btnLoadFile_P1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();

            openfile.InitialDirectory = App.app.Path;
            // The default name matches neither save default, so the user has to pick a file.
            openfile.FileName = "can_id_filter";
            openfile.Filter = "CAN ID Filter Files (*.ini)|*.ini";

            if (openfile.ShowDialog() == DialogResult.OK)
            {
                string uploadfilename = openfile.FileName;

                // A name picked in the dialog that doesn't exist on disk is ignored without a
                // message.
                if (File.Exists(uploadfilename))
                {
                    // Every read passes null as the default, and the checks below treat null as a
                    // missing value.
                    IniFiles ini = new IniFiles(uploadfilename);

                    try
                    {
                        string section = "FileName";
                        string key = "Name";
                        string value = ini.ReadString(section, key, null);

                        // A missing or different header throws before anything is cleared, so a
                        // rejected file leaves both current lists intact.
                        if (value != Global.DeviceName + "_CANID_Filter")
                        {
                            throw new Exception(String.Format("Illegal can id filter file"));
                        }
                        else
                        {
                            // The standard list is cleared only once the header check has passed.
                            dgvSTDCANID_P1.Rows.Clear();
                            DataTable_CAN1STDDGV.Rows.Clear();

                            for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                            {
                                CAN1STDFrame[i] = new CANFilterListFrame();
                            }
                            CAN1STDDGV_RowNo = 0;
                            CAN1STDDGV_SelectedRowNo = -1;

                            // Stays 0 when the count key is missing, which loads an empty standard
                            // list.
                            UInt32 ListNum = 0;

                            section = "STDListNum";
                            key = "STDListNum";
                            value = ini.ReadString(section, key, null);

                            if (value != null) // 測試資料是否有誤
                            {
                                // Convert.ToUInt16 throws on text that isn't a number or is out of
                                // range. The catch then shows the message, and the standard list
                                // is left empty.
                                ListNum = Convert.ToUInt16(value);
                            }

                            // n walks the numbered sections in the file, while i counts the rows
                            // actually added.
                            for (int i = 0, n = 0; n < ListNum; n++)
                            {
                                section = "STDFilterCID_" + Convert.ToString(n);
                                key = "CID1";
                                string id1 = ini.ReadString(section, key, null);
                                key = "CID2";
                                string id2 = ini.ReadString(section, key, null);

                                // A section missing either key adds no row, and the loop still moves
                                // on to the next section. Rows stay numbered 0, 1, 2, ... (i) with no
                                // gap, as the add, delete and set handlers expect.
                                if ((id1 != null) && (id2 != null)) // 測試資料是否有誤
                                {
                                    // Decimal text is parsed back into the numeric fields,
                                    // mirroring the save format. Bad text throws to the catch
                                    // below, keeping the rows added so far.
                                    CAN1STDFrame[i].CANID_Start = Convert.ToUInt32(id1);
                                    CAN1STDFrame[i].CANID_End = Convert.ToUInt32(id2);

                                    string str = "";

                                    // The same 11-bit mask and three-digit padding as the device
                                    // read, so loaded rows look identical to fetched ones.
                                    str = Convert.ToString(CAN1STDFrame[i].CANID_Start & 0x7ff, 16);
                                    str = str.ToUpper().PadLeft(3, '0');
                                    CAN1STDFrame[i].str_canid_start = str;

                                    str = Convert.ToString(CAN1STDFrame[i].CANID_End & 0x7ff, 16);
                                    str = str.ToUpper().PadLeft(3, '0');
                                    CAN1STDFrame[i].str_canid_end = str;

                                    DataTable_CAN1STDDGV.Rows.Add(new object[] { CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end, 
                                                                                 CAN1STDFrame[i].CANID_Start, CAN1STDFrame[i].CANID_End});

                                    dgvSTDCANID_P1.Rows.Add(new object[] { i, CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end });
                                    // Counted as each row is added, so the count matches the rows
                                    // even when a later entry throws.
                                    CAN1STDDGV_RowNo = (uint)++i;
                                }
                            }

                            // The extended list is cleared only after the standard loop finishes,
                            // so an exception during the standard part leaves port 1's extended
                            // list as it was.
                            dgvEXTCANID_P1.Rows.Clear();
                            DataTable_CAN1EXTDGV.Rows.Clear();

                            for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                            {
                                CAN1EXTFrame[i] = new CANFilterListFrame();
                            }

                            CAN1EXTDGV_RowNo = 0;
                            CAN1EXTDGV_SelectedRowNo = -1;

                            // Reset so a missing extended count loads an empty list instead of
                            // reusing the standard count.
                            ListNum = 0;

                            section = "EXTListNum";
                            key = "EXTListNum";
                            value = ini.ReadString(section, key, null);

                            if (value != null) // 測試資料是否有誤
                            {
                                ListNum = Convert.ToUInt16(value);
                            }

                            // Same i/n scheme as the standard loop: skipped sections leave no gaps
                            // in the row numbers.
                            for (int i = 0, n = 0; n < ListNum; n++)
                            {
                                section = "EXTFilterCID_" + Convert.ToString(n);
                                key = "CID1";
                                string id1 = ini.ReadString(section, key, null);
                                key = "CID2";
                                string id2 = ini.ReadString(section, key, null);

                                if ((id1 != null) && (id2 != null)) // 測試資料是否有誤
                                {
                                    // Parsed as decimal, as the save handler writes them.
                                    CAN1EXTFrame[i].CANID_Start = Convert.ToUInt32(id1);
                                    CAN1EXTFrame[i].CANID_End = Convert.ToUInt32(id2);
                                    
                                    string str = "";

                                    // The 29-bit mask and eight-digit padding match the format
                                    // used by the device read.
                                    str = Convert.ToString(CAN1EXTFrame[i].CANID_Start & 0x1fffffff, 16);
                                    str = str.ToUpper().PadLeft(8, '0');
                                    CAN1EXTFrame[i].str_canid_start = str;

                                    str = Convert.ToString(CAN1EXTFrame[i].CANID_End & 0x1fffffff, 16);
                                    str = str.ToUpper().PadLeft(8, '0');
                                    CAN1EXTFrame[i].str_canid_end = str;

                                    DataTable_CAN1EXTDGV.Rows.Add(new object[] { CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end, 
                                                                                 CAN1EXTFrame[i].CANID_Start, CAN1EXTFrame[i].CANID_End});

                                    dgvEXTCANID_P1.Rows.Add(new object[] { i, CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end  });
                                    // The count is updated after each added row, as in the
                                    // standard loop.
                                    CAN1EXTDGV_RowNo = (uint)++i;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Shows only the message text, whether from the header check or from a
                        // parse failure.
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The reader is dropped once the load is done or has failed.
                    ini = null;
                }
            }
        }
    }
}
