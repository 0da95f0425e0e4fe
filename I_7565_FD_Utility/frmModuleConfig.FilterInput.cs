/*
 * Keeps the CAN ID filter lists for two ports in step with the form: standard 11-bit ranges from
 * 000 to 7FF, and extended 29-bit ranges from 00000000 to 1FFFFFFF. The TextChanged handlers
 * upper-case the hex boxes, and the Leave handlers clamp each start/end pair, keep it in order and
 * zero-pad it. The Add handlers read the box text as it stands. Each list keeps a row count, a
 * selected-row index, a frame array and a DataTable, and Add keeps all four matched to the grid,
 * sorted by start ID. The port-1 Get handler replaces one list with what the device reports.
 */
using System;
using System.Windows.Forms;
using CAN_FD_Net;

namespace I_7565_FD_Utility
{
    public partial class frmModuleConfig : Form
    {
        /// <summary>
        /// Runs when the port-1 standard start box loses focus. Both boxes are parsed as hex, and
        /// the box being left counts as 0 when it is empty. A start above the 11-bit limit 0x7FF
        /// is clamped to 7FF. Otherwise a start past the end moves the end to 7FF, so the range
        /// becomes start..7FF.
        /// </summary>
        private void txtStartSTDID_P1_Leave(object sender, EventArgs e)
        {
            uint can1stdfid_start, can1stdfid_end;
            can1stdfid_start = Convert.ToUInt32(txtStartSTDID_P1.Text.PadLeft(1, '0'), 16);
            // The end box is parsed without padding, so it has to hold hex text already, as it
            // does once its own Leave handler has run.
            can1stdfid_end = Convert.ToUInt32(txtEndSTDID_P1.Text, 16);
            
            // 0x7FF is 2047. Text such as "800" (2048) is replaced by "7FF" and the end box is
            // left alone in that branch.
            if (can1stdfid_start > 0x07FF) {
                txtStartSTDID_P1.Text = "7FF";
            }
            else if (can1stdfid_start > can1stdfid_end) {
                txtEndSTDID_P1.Text = "7FF";
            }
            
            // Pads whatever the box holds at this point, so "5" becomes "005" and a clamped "7FF"
            // stays as it is. Only the start box is padded here.
            txtStartSTDID_P1.Text = txtStartSTDID_P1.Text.PadLeft(3, '0');
        }
        
        /// <summary>
        /// Mirror of the start handler for the end box. An end above 7FF is clamped to "7FF".
        /// Otherwise an end below the start resets the start to "000", so start 200 with end 1F0
        /// gives the range 000..1F0.
        /// </summary>
        private void txtEndSTDID_P1_Leave(object sender, EventArgs e)
        {
            uint can1stdfid_start, can1stdfid_end;
            can1stdfid_start = Convert.ToUInt32(txtStartSTDID_P1.Text, 16);
            // PadLeft(1, '0') turns an empty end box into "0", so leaving it blank gives end 0,
            // and then any non-zero start is reset to "000".
            can1stdfid_end = Convert.ToUInt32(txtEndSTDID_P1.Text.PadLeft(1, '0'), 16);
            
            if (can1stdfid_end > 0x07FF) {
                txtEndSTDID_P1.Text = "7FF";
            }
            else if (can1stdfid_start > can1stdfid_end) {
                txtStartSTDID_P1.Text = "000";
            }
            
            // Restores the three-digit form, for example "A" becomes "00A".
            txtEndSTDID_P1.Text = txtEndSTDID_P1.Text.PadLeft(3, '0');
        }
        
        /// <summary>
        /// Upper-cases the text while it is typed, so the strings later stored in the lists and
        /// grid are upper case.
        /// </summary>
        private void txtStartEXTID_P1_TextChanged(object sender, EventArgs e)
        {
            txtStartEXTID_P1.Text = txtStartEXTID_P1.Text.ToUpper();
            // Assigning Text moves the caret to the start, so it is put back at the end and typing
            // continues where it was.
            txtStartEXTID_P1.SelectionStart = txtStartEXTID_P1.Text.Length;
        }
        
        private void txtEndEXTID_P1_TextChanged(object sender, EventArgs e)
        {
            txtEndEXTID_P1.Text = txtEndEXTID_P1.Text.ToUpper();
            txtEndEXTID_P1.SelectionStart = txtEndEXTID_P1.Text.Length;
        }
        
        /// <summary>
        /// Same rules as the standard start box, with the 29-bit limit 0x1FFFFFFF (536870911).
        /// "20000000" (536870912) is clamped to "1FFFFFFF". Text whose value is above FFFFFFFF does
        /// not fit a uint, so Convert.ToUInt32 throws an OverflowException.
        /// </summary>
        private void txtStartEXTID_P1_Leave(object sender, EventArgs e)
        {
            uint can1extfid_start, can1extfid_end;
            can1extfid_start = Convert.ToUInt32(txtStartEXTID_P1.Text.PadLeft(1, '0'), 16);
            can1extfid_end = Convert.ToUInt32(txtEndEXTID_P1.Text, 16);
            
            if (can1extfid_start > 0x1FFFFFFF) {
                txtStartEXTID_P1.Text = "1FFFFFFF";
            }
            else if (can1extfid_start > can1extfid_end) {
                txtEndEXTID_P1.Text = "1FFFFFFF";
            }
            
            // Eight digits cover 29 bits, so "1ABCD" becomes "0001ABCD".
            txtStartEXTID_P1.Text = txtStartEXTID_P1.Text.PadLeft(8, '0');
        }
        
        /// <summary>
        /// An extended end above 1FFFFFFF is clamped. An end below the start resets the start to
        /// "00000000", which keeps start &lt;= end.
        /// </summary>
        private void txtEndEXTID_P1_Leave(object sender, EventArgs e)
        {
            uint can1extfid_start, can1extfid_end;
            can1extfid_start = Convert.ToUInt32(txtStartEXTID_P1.Text, 16);
            can1extfid_end = Convert.ToUInt32(txtEndEXTID_P1.Text.PadLeft(1, '0'), 16);
            
            if (can1extfid_end > 0x1FFFFFFF) {
                txtEndEXTID_P1.Text = "1FFFFFFF";
            }
            else if (can1extfid_start > can1extfid_end) {
                txtStartEXTID_P1.Text = "00000000";
            }
            
            // Pads the end box to eight digits, matching the start box.
            txtEndEXTID_P1.Text = txtEndEXTID_P1.Text.PadLeft(8, '0');
        }
        
        /// <summary>
        /// Port-2 copies of the port-1 upper-casing handlers. They keep the caret at the end after
        /// each edit.
        /// </summary>
        private void txtStartSTDID_P2_TextChanged(object sender, EventArgs e)
        {
            txtStartSTDID_P2.Text = txtStartSTDID_P2.Text.ToUpper();
            txtStartSTDID_P2.SelectionStart = txtStartSTDID_P2.Text.Length;
        }
        
        private void txtEndSTDID_P2_TextChanged(object sender, EventArgs e)
        {
            txtEndSTDID_P2.Text = txtEndSTDID_P2.Text.ToUpper();
            txtEndSTDID_P2.SelectionStart = txtEndSTDID_P2.Text.Length;
        }
        
        /// <summary>
        /// Port-2 standard start box, with the same clamp to 7FF and the same move of the end to
        /// 7FF as port 1.
        /// </summary>
        private void txtStartSTDID_P2_Leave(object sender, EventArgs e)
        {
            uint can2stdfid_start, can2stdfid_end;
            can2stdfid_start = Convert.ToUInt32(txtStartSTDID_P2.Text.PadLeft(1, '0'), 16);
            can2stdfid_end = Convert.ToUInt32(txtEndSTDID_P2.Text, 16);
            
            if (can2stdfid_start > 0x07FF) {
                txtStartSTDID_P2.Text = "7FF";
            }
            else if (can2stdfid_start > can2stdfid_end) {
                txtEndSTDID_P2.Text = "7FF";
            }
            
            txtStartSTDID_P2.Text = txtStartSTDID_P2.Text.PadLeft(3, '0');
        }
        
        /// <summary>
        /// Port-2 standard end box. An end above 7FF is clamped, and an end below the start resets
        /// the start to "000".
        /// </summary>
        private void txtEndSTDID_P2_Leave(object sender, EventArgs e)
        {
            uint can2stdfid_start, can2stdfid_end;
            can2stdfid_start = Convert.ToUInt32(txtStartSTDID_P2.Text, 16);
            can2stdfid_end = Convert.ToUInt32(txtEndSTDID_P2.Text.PadLeft(1, '0'), 16);
            
            if (can2stdfid_end > 0x07FF) {
                txtEndSTDID_P2.Text = "7FF";
            }
            else if (can2stdfid_start > can2stdfid_end) {
                txtStartSTDID_P2.Text = "000";
            }
            
            txtEndSTDID_P2.Text = txtEndSTDID_P2.Text.PadLeft(3, '0');

        }
        
        /// <summary>
        /// Port-2 extended boxes get the same upper-casing as port 1.
        /// </summary>
        private void txtStartEXTID_P2_TextChanged(object sender, EventArgs e)
        {
            txtStartEXTID_P2.Text = txtStartEXTID_P2.Text.ToUpper();
            txtStartEXTID_P2.SelectionStart = txtStartEXTID_P2.Text.Length;
        }
        
        private void txtEndEXTID_P2_TextChanged(object sender, EventArgs e)
        {
            txtEndEXTID_P2.Text = txtEndEXTID_P2.Text.ToUpper();
            txtEndEXTID_P2.SelectionStart = txtEndEXTID_P2.Text.Length;
        }
        
        /// <summary>
        /// Port-2 extended start box, with a 29-bit clamp. A start past the end pushes the end to
        /// 1FFFFFFF.
        /// </summary>
        private void txtStartEXTID_P2_Leave(object sender, EventArgs e)
        {
            uint can2extfid_start, can2extfid_end;
            can2extfid_start = Convert.ToUInt32(txtStartEXTID_P2.Text.PadLeft(1, '0'), 16);
            can2extfid_end = Convert.ToUInt32(txtEndEXTID_P2.Text, 16);
            
            if (can2extfid_start > 0x1FFFFFFF) {
                txtStartEXTID_P2.Text = "1FFFFFFF";
            }
            else if (can2extfid_start > can2extfid_end) {
                txtEndEXTID_P2.Text = "1FFFFFFF";
            }
            
            txtStartEXTID_P2.Text = txtStartEXTID_P2.Text.PadLeft(8, '0');
        }
        
        /// <summary>
        /// Port-2 extended end box. Over 1FFFFFFF it is clamped, and below the start the start is
        /// reset to "00000000".
        /// </summary>
        private void txtEndEXTID_P2_Leave(object sender, EventArgs e)
        {
            uint can2extfid_start, can2extfid_end;
            can2extfid_start = Convert.ToUInt32(txtStartEXTID_P2.Text, 16);
            can2extfid_end = Convert.ToUInt32(txtEndEXTID_P2.Text.PadLeft(1, '0'), 16);
            
            if (can2extfid_end > 0x1FFFFFFF) {
                txtEndEXTID_P2.Text = "1FFFFFFF";
            }
            else if (can2extfid_start > can2extfid_end) {
                txtStartEXTID_P2.Text = "00000000";
            }
            
            txtEndEXTID_P2.Text = txtEndEXTID_P2.Text.PadLeft(8, '0');
        }
        
        /// <summary>
        /// Adds the range in the port-1 standard boxes to the port-1 standard list, unless an entry
        /// with the same start and end is already there. In either case it selects the matching
        /// grid row.
        /// </summary>
        private void btnAddSTDID_P1_Click(object sender, EventArgs e)
        {
            uint can1stdfid_start, can1stdfid_end, i;
            uint dgv_selectedrowno = 0;
            Boolean found_status;
            CANFilterListFrame CANFLF_ID = new CANFilterListFrame();
            
            // A full list adds nothing and shows only the limit message. CAN1STDDGV_RowNo counts
            // the entries that are in use.
            if (CAN1STDDGV_RowNo < DGVListSTDSuppMaxRowCount) {
                can1stdfid_start = Convert.ToUInt32(txtStartSTDID_P1.Text, 16);
                can1stdfid_end =  Convert.ToUInt32(txtEndSTDID_P1.Text, 16);
                
                found_status = false;
                // A duplicate needs both start and end to match. 010..020 and 010..030 are
                // separate entries, and a match only records its row index for selection.
                for (i = 0; i < CAN1STDDGV_RowNo; i++) {
                    if ((can1stdfid_start == CAN1STDFrame[i].CANID_Start) && (can1stdfid_end == CAN1STDFrame[i].CANID_End)) {
                        found_status = true;
                        dgv_selectedrowno = i;
                    }
                }
                
                // New entry path. The row goes into the DataTable with the display strings first,
                // then the numeric start and end.
                if (found_status == false) {
                    CANFLF_ID.CANID_Start = Convert.ToUInt32(txtStartSTDID_P1.Text, 16);
                    CANFLF_ID.CANID_End = Convert.ToUInt32(txtEndSTDID_P1.Text, 16);
                    // The box text is stored as shown, so the padding done by the Leave handlers
                    // is what appears in the grid.
                    CANFLF_ID.str_canid_start = txtStartSTDID_P1.Text;
                    CANFLF_ID.str_canid_end = txtEndSTDID_P1.Text;
                    DataTable_CAN1STDDGV.Rows.Add(CANFLF_ID.str_canid_start, CANFLF_ID.str_canid_end,
                                                  CANFLF_ID.CANID_Start, CANFLF_ID.CANID_End);
                    // The count is raised before the rebuild loop, so that loop also covers the
                    // new row.
                    CAN1STDDGV_RowNo = CAN1STDDGV_RowNo + 1;

                    // Sorts by the column named "From CAN ID(dec)" in ascending order. Ordering
                    // within equal values is left to DataView.
                    DataTable_CAN1STDDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    // ToTable copies the rows in sorted order. The field is repointed at that
                    // copy, so row indexes now follow sort order.
                    DataTable_CAN1STDDGV = DataTable_CAN1STDDGV.DefaultView.ToTable();
                    // The grid is cleared and refilled from the sorted table, so grid row i and
                    // CAN1STDFrame[i] describe the same entry.
                    dgvSTDCANID_P1.Rows.Clear();
                    
                    for (i = 0; i < CAN1STDDGV_RowNo; i++) {
                        CAN1STDFrame[i].str_canid_start = (string)DataTable_CAN1STDDGV.Rows[(int)i][0];
                        CAN1STDFrame[i].str_canid_end = (string)DataTable_CAN1STDDGV.Rows[(int)i][1];
                        // These unboxing casts need the DataTable cells at indexes 2 and 3 to hold
                        // uint values, as both this method and Get store them.
                        CAN1STDFrame[i].CANID_Start = (uint)DataTable_CAN1STDDGV.Rows[(int)i][2];
                        CAN1STDFrame[i].CANID_End = (uint)DataTable_CAN1STDDGV.Rows[(int)i][3];

                        // Finds where the new range landed after sorting. With existing 010..020
                        // and 100..1FF, adding 050..060 puts it at index 1.
                        if ((can1stdfid_start == CAN1STDFrame[i].CANID_Start) && (can1stdfid_end == CAN1STDFrame[i].CANID_End)) {
                            dgv_selectedrowno = i;
                        }

                        // The first grid column shows the zero-based position, followed by the hex
                        // start and end text.
                        dgvSTDCANID_P1.Rows.Add((int)i, CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end);
                    }
                }
                
                // Moves the grid cursor to the added or duplicate row. dgv_selectedrowno stays 0
                // only when the match is the first row.
                dgvSTDCANID_P1.CurrentCell = dgvSTDCANID_P1.Rows[(int)dgv_selectedrowno].Cells[0]; 
                CAN1STDDGV_SelectedRowNo = (int)dgv_selectedrowno;
                
                // With a single row the selection is set to row 0.
                if (dgvSTDCANID_P1.RowCount == 1) {
                    CAN1STDDGV_SelectedRowNo = 0;
                }
            }
            else {
                // The message shows DGVListSTDSuppMaxRowCount, the same limit as the check above.
                MessageBox.Show(String.Format("Maximum support {0} CAN standard IDs.",  DGVListSTDSuppMaxRowCount),
                    "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Extended-ID form of the port-1 Add. It has its own row count, limit
        /// DGVListEXTSuppMaxRowCount, frame array, DataTable and grid.
        /// </summary>
        private void btnAddEXTID_P1_Click(object sender, EventArgs e)
        {
            uint can1extfid_start, can1extfid_end, i;
            uint dgv_selectedrowno = 0;
            Boolean found_status;
            CANFilterListFrame CANFLF_ID = new CANFilterListFrame();
            
            if (CAN1EXTDGV_RowNo < DGVListEXTSuppMaxRowCount) {
                can1extfid_start = Convert.ToUInt32(txtStartEXTID_P1.Text, 16);
                can1extfid_end =  Convert.ToUInt32(txtEndEXTID_P1.Text, 16);
                
                found_status = false;
                // Exact start and end match on the extended entries that are in use.
                for (i = 0; i < CAN1EXTDGV_RowNo; i++) {
                    if ((can1extfid_start == CAN1EXTFrame[i].CANID_Start) && (can1extfid_end == CAN1EXTFrame[i].CANID_End)) {
                        found_status = true;
                        dgv_selectedrowno = i;
                    }
                }
                
                if (found_status == false) {
                    CANFLF_ID.CANID_Start = Convert.ToUInt32(txtStartEXTID_P1.Text, 16);
                    CANFLF_ID.CANID_End = Convert.ToUInt32(txtEndEXTID_P1.Text, 16);
                    CANFLF_ID.str_canid_start = txtStartEXTID_P1.Text;
                    CANFLF_ID.str_canid_end = txtEndEXTID_P1.Text;
                    DataTable_CAN1EXTDGV.Rows.Add(CANFLF_ID.str_canid_start, CANFLF_ID.str_canid_end,
                                                  CANFLF_ID.CANID_Start, CANFLF_ID.CANID_End);
                    // The count rises before the sort and rebuild so the new row is included.
                    CAN1EXTDGV_RowNo = CAN1EXTDGV_RowNo + 1;

                    DataTable_CAN1EXTDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    // Replaces the table with a sorted copy so indexes match the order shown.
                    DataTable_CAN1EXTDGV = DataTable_CAN1EXTDGV.DefaultView.ToTable();
                    dgvEXTCANID_P1.Rows.Clear();
                    
                    for (i = 0; i < CAN1EXTDGV_RowNo; i++) {
                        CAN1EXTFrame[i].str_canid_start = (string)DataTable_CAN1EXTDGV.Rows[(int)i][0];
                        CAN1EXTFrame[i].str_canid_end = (string)DataTable_CAN1EXTDGV.Rows[(int)i][1];
                        CAN1EXTFrame[i].CANID_Start = (uint)DataTable_CAN1EXTDGV.Rows[(int)i][2];
                        CAN1EXTFrame[i].CANID_End = (uint)DataTable_CAN1EXTDGV.Rows[(int)i][3];

                        // Records where the added range now sits so it can be selected.
                        if ((can1extfid_start == CAN1EXTFrame[i].CANID_Start) && (can1extfid_end == CAN1EXTFrame[i].CANID_End)) {
                            dgv_selectedrowno = i;
                        }

                        dgvEXTCANID_P1.Rows.Add((int)i, CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end);
                    }
                }
                
                // Selects the new or duplicate row and stores its index as the selection.
                dgvEXTCANID_P1.CurrentCell = dgvEXTCANID_P1.Rows[(int)dgv_selectedrowno].Cells[0]; 
                CAN1EXTDGV_SelectedRowNo = (int)dgv_selectedrowno;
                
                if (dgvEXTCANID_P1.RowCount == 1) {
                    CAN1EXTDGV_SelectedRowNo = 0;
                }
            }
            else {
                MessageBox.Show(String.Format("Maximum support {0} CAN extended IDs.",  DGVListEXTSuppMaxRowCount),
                    "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Port-2 standard Add. It checks for duplicates, inserts, sorts, rebuilds and selects,
        /// using the CAN2STD counters, frames and table.
        /// </summary>
        private void btnAddSTDID_P2_Click(object sender, EventArgs e)
        {
            uint can2stdfid_start, can2stdfid_end, i;
            uint dgv_selectedrowno = 0;
            Boolean found_status;
            CANFilterListFrame CANFLF_ID = new CANFilterListFrame();
            
            if (CAN2STDDGV_RowNo < DGVListSTDSuppMaxRowCount) {
                can2stdfid_start = Convert.ToUInt32(txtStartSTDID_P2.Text, 16);
                can2stdfid_end =  Convert.ToUInt32(txtEndSTDID_P2.Text, 16);
                
                found_status = false;
                // Duplicate check against the port-2 standard entries in use.
                for (i = 0; i < CAN2STDDGV_RowNo; i++) {
                    if ((can2stdfid_start == CAN2STDFrame[i].CANID_Start) && (can2stdfid_end == CAN2STDFrame[i].CANID_End)) {
                        found_status = true;
                        dgv_selectedrowno = i;
                    }
                }
                
                if (found_status == false) {
                    CANFLF_ID.CANID_Start = Convert.ToUInt32(txtStartSTDID_P2.Text, 16);
                    CANFLF_ID.CANID_End = Convert.ToUInt32(txtEndSTDID_P2.Text, 16);
                    CANFLF_ID.str_canid_start = txtStartSTDID_P2.Text;
                    CANFLF_ID.str_canid_end = txtEndSTDID_P2.Text;
                    DataTable_CAN2STDDGV.Rows.Add(CANFLF_ID.str_canid_start, CANFLF_ID.str_canid_end,
                                                  CANFLF_ID.CANID_Start, CANFLF_ID.CANID_End);
                    CAN2STDDGV_RowNo = CAN2STDDGV_RowNo + 1;

                    DataTable_CAN2STDDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    // Sorted copy replaces the port-2 standard table.
                    DataTable_CAN2STDDGV = DataTable_CAN2STDDGV.DefaultView.ToTable();
                    dgvSTDCANID_P2.Rows.Clear();
                    
                    for (i = 0; i < CAN2STDDGV_RowNo; i++) {
                        CAN2STDFrame[i].str_canid_start = (string)DataTable_CAN2STDDGV.Rows[(int)i][0];
                        CAN2STDFrame[i].str_canid_end = (string)DataTable_CAN2STDDGV.Rows[(int)i][1];
                        CAN2STDFrame[i].CANID_Start = (uint)DataTable_CAN2STDDGV.Rows[(int)i][2];
                        CAN2STDFrame[i].CANID_End = (uint)DataTable_CAN2STDDGV.Rows[(int)i][3];

                        // Finds the index of the new range after sorting.
                        if ((can2stdfid_start == CAN2STDFrame[i].CANID_Start) && (can2stdfid_end == CAN2STDFrame[i].CANID_End)) {
                            dgv_selectedrowno = i;
                        }

                        dgvSTDCANID_P2.Rows.Add((int)i, CAN2STDFrame[i].str_canid_start, CAN2STDFrame[i].str_canid_end);
                    }
                }
                
                // Selects the added or matching row.
                dgvSTDCANID_P2.CurrentCell = dgvSTDCANID_P2.Rows[(int)dgv_selectedrowno].Cells[0]; 
                CAN2STDDGV_SelectedRowNo = (int)dgv_selectedrowno;
                
                if (dgvSTDCANID_P2.RowCount == 1) {
                    CAN2STDDGV_SelectedRowNo = 0;
                }
            }
            else {
                MessageBox.Show(String.Format("Maximum support {0} CAN standard IDs.",  DGVListSTDSuppMaxRowCount),
                    "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Port-2 extended Add, with the same steps and the extended limit.
        /// </summary>
        private void btnAddEXTID_P2_Click(object sender, EventArgs e)
        {
            uint can2extfid_start, can2extfid_end, i;
            uint dgv_selectedrowno = 0;
            Boolean found_status;
            CANFilterListFrame CANFLF_ID = new CANFilterListFrame();
            
            if (CAN2EXTDGV_RowNo < DGVListEXTSuppMaxRowCount) {
                can2extfid_start = Convert.ToUInt32(txtStartEXTID_P2.Text, 16);
                can2extfid_end =  Convert.ToUInt32(txtEndEXTID_P2.Text, 16);
                
                found_status = false;
                for (i = 0; i < CAN2EXTDGV_RowNo; i++) {
                    // Duplicate check against the port-2 extended entries.
                    if ((can2extfid_start == CAN2EXTFrame[i].CANID_Start) && (can2extfid_end == CAN2EXTFrame[i].CANID_End)) {
                        found_status = true;
                        dgv_selectedrowno = i;
                    }
                }
                
                if (found_status == false) {
                    CANFLF_ID.CANID_Start = Convert.ToUInt32(txtStartEXTID_P2.Text, 16);
                    CANFLF_ID.CANID_End = Convert.ToUInt32(txtEndEXTID_P2.Text, 16);
                    CANFLF_ID.str_canid_start = txtStartEXTID_P2.Text;
                    CANFLF_ID.str_canid_end = txtEndEXTID_P2.Text;
                    DataTable_CAN2EXTDGV.Rows.Add(CANFLF_ID.str_canid_start, CANFLF_ID.str_canid_end,
                                                  CANFLF_ID.CANID_Start, CANFLF_ID.CANID_End);
                    CAN2EXTDGV_RowNo = CAN2EXTDGV_RowNo + 1;

                    DataTable_CAN2EXTDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    // Sorted copy replaces the port-2 extended table.
                    DataTable_CAN2EXTDGV = DataTable_CAN2EXTDGV.DefaultView.ToTable();
                    dgvEXTCANID_P2.Rows.Clear();
                    
                    for (i = 0; i < CAN2EXTDGV_RowNo; i++) {
                        CAN2EXTFrame[i].str_canid_start = (string)DataTable_CAN2EXTDGV.Rows[(int)i][0];
                        CAN2EXTFrame[i].str_canid_end = (string)DataTable_CAN2EXTDGV.Rows[(int)i][1];
                        CAN2EXTFrame[i].CANID_Start = (uint)DataTable_CAN2EXTDGV.Rows[(int)i][2];
                        CAN2EXTFrame[i].CANID_End = (uint)DataTable_CAN2EXTDGV.Rows[(int)i][3];

                        // Finds the index of the new range after sorting.
                        if ((can2extfid_start == CAN2EXTFrame[i].CANID_Start) && (can2extfid_end == CAN2EXTFrame[i].CANID_End)) {
                            dgv_selectedrowno = i;
                        }

                        dgvEXTCANID_P2.Rows.Add((int)i, CAN2EXTFrame[i].str_canid_start, CAN2EXTFrame[i].str_canid_end);
                    }
                }
                
                // Selects the added or matching row.
                dgvEXTCANID_P2.CurrentCell = dgvEXTCANID_P2.Rows[(int)dgv_selectedrowno].Cells[0]; 
                CAN2EXTDGV_SelectedRowNo = (int)dgv_selectedrowno;
                
                if (dgvEXTCANID_P2.RowCount == 1) {
                    CAN2EXTDGV_SelectedRowNo = 0;
                }
            }
            else {
                MessageBox.Show(String.Format("Maximum support {0} CAN extended IDs.",  DGVListEXTSuppMaxRowCount),
                    "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Records the clicked row as the selected entry for the port-1 standard list. A click on
        /// the column header gives RowIndex -1, which is stored as it is.
        /// </summary>
        private void dgvSTDCANID_P1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN1STDDGV_SelectedRowNo = e.RowIndex;
        }

        /// <summary>
        /// Same record of the clicked row for the port-1 extended list. A header click stores -1.
        /// </summary>
        private void dgvEXTCANID_P1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN1EXTDGV_SelectedRowNo = e.RowIndex;
        }

        /// <summary>
        /// Same record of the clicked row for the port-2 standard list.
        /// </summary>
        private void dgvSTDCANID_P2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN2STDDGV_SelectedRowNo = e.RowIndex;
        }

        /// <summary>
        /// Same record of the clicked row for the port-2 extended list.
        /// </summary>
        private void dgvEXTCANID_P2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN2EXTDGV_SelectedRowNo = e.RowIndex;
        }

        /// <summary>
        /// Relabels the Get/Set buttons for the tab that is showing. The Get handler reads that
        /// same tab to pick which list to load.
        /// </summary>
        private void tabctlCANIDlist_P1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs are matched by page name. A page with any other name leaves the labels
            // unchanged.
            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"]) {
                btnGetlistID_P1.Text = "Get CAN Standard IDs";
                btnSetlistID_P1.Text = "Set CAN Standard IDs";
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"]) {
                btnGetlistID_P1.Text = "Get CAN Extended IDs";
                btnSetlistID_P1.Text = "Set CAN Extended IDs";
            }
        }

        /// <summary>
        /// Port-2 version of the tab relabelling.
        /// </summary>
        private void tabctlCANIDlist_P2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageSTD_P2"]) {
                btnGetlistID_P2.Text = "Get CAN Standard IDs";
                btnSetlistID_P2.Text = "Set CAN Standard IDs";
            }
            else if (tabctlCANIDlist_P2.SelectedTab == tabctlCANIDlist_P2.TabPages["tabPageEXT_P2"]) {
                btnGetlistID_P2.Text = "Get CAN Extended IDs";
                btnSetlistID_P2.Text = "Set CAN Extended IDs";
            }
        }

        /// <summary>
        /// Reads the port-1 filter settings from the device, then reloads whichever list (standard
        /// or extended) is showing. A failed call shows its return code and leaves the current list
        /// as it was.
        /// </summary>
        private void btnGetlistID_P1_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            ushort i, wCount;
            ushort[] CAN1STDStartID, CAN1STDEndID;
            uint[] CAN1EXTStartID, CAN1EXTEndID;

            // The argument 1 selects port 1. The call fills the reject settings and both list
            // sizes by ref, and a return of 0 is taken as success.
            iRet = CAN_FD.CANFD_GetCANGlobalFilter(CANFD_DEVID,
                1, ref CAN1RejectRFS, ref CAN1RejectRFE, ref CAN1STDFIDListSize, ref CAN1EXTFIDListSize);
            if (iRet == 0) {
                if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"]) {
                    // The buffers are sized to the grid limit, because the device list is only
                    // copied up to that many entries.
                    CAN1STDStartID = new ushort[DGVListSTDSuppMaxRowCount];
                    CAN1STDEndID = new ushort[DGVListSTDSuppMaxRowCount];
                    
                    iRet = CAN_FD.CANFD_GetCANSTDIDFilter(CANFD_DEVID,
                        1, CAN1STDStartID, CAN1STDEndID);
                    if (iRet == 0) {
                        // Clears only after a successful read, so a failed call does not empty the
                        // list.
                        dgvSTDCANID_P1.Rows.Clear();
                        DataTable_CAN1STDDGV.Rows.Clear();
                        
                        // Every frame slot is replaced, including slots past the new count, so no
                        // stale entry is left behind.
                        for (i = 0; i < DGVListSTDSuppMaxRowCount; i++) {
                            CAN1STDFrame[i] = new CANFilterListFrame();
                        }
                        
                        CAN1STDDGV_RowNo = 0;
                        // -1 means no row is selected until the user clicks one.
                        CAN1STDDGV_SelectedRowNo = -1;
                        
                        // Takes the smaller of the device list size and the grid limit. For
                        // example, 40 reported with a limit of 32 shows 32 entries.
                        if (CAN1STDFIDListSize > DGVListSTDSuppMaxRowCount) {
                            wCount = DGVListSTDSuppMaxRowCount;
                        }
                        else {
                            wCount = CAN1STDFIDListSize;
                        }
                        
                        for (i = 0; i < wCount; i++) {
                            // The numeric fields keep the raw device values, while only the
                            // display text is masked to 11 bits.
                            CAN1STDFrame[i].CANID_Start = CAN1STDStartID[i];
                            CAN1STDFrame[i].CANID_End = CAN1STDEndID[i];
                            CAN1STDFrame[i].str_canid_start =
                                Convert.ToString((Int64)(CAN1STDStartID[i] & 0x7FF), 16).ToUpper().PadLeft(3, '0');
                            CAN1STDFrame[i].str_canid_end =
                                Convert.ToString((Int64)(CAN1STDEndID[i] & 0x7FF), 16).ToUpper().PadLeft(3, '0');
                            // Rows are added in device order with no sort, unlike Add. Table row
                            // i, frame i and grid row i stay aligned.
                            DataTable_CAN1STDDGV.Rows.Add(CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end,
                                                          CAN1STDFrame[i].CANID_Start, CAN1STDFrame[i].CANID_End);
                            dgvSTDCANID_P1.Rows.Add((int)i,
                                                    CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end);
                        }
                        
                        // The count is set after the loop, so a later Add checks duplicates and
                        // capacity against the loaded entries.
                        CAN1STDDGV_RowNo = wCount;
                    }
                    else {
                        MessageBox.Show(String.Format("Get CAN standard IDs error, iRet = {0}",  iRet),
                            "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"]) {
                    // Extended buffers are also sized to the grid limit.
                    CAN1EXTStartID = new uint[DGVListEXTSuppMaxRowCount];
                    CAN1EXTEndID = new uint[DGVListEXTSuppMaxRowCount];
                    
                    iRet = CAN_FD.CANFD_GetCANEXTIDFilter(CANFD_DEVID,
                        1, CAN1EXTStartID, CAN1EXTEndID);
                    if (iRet == 0) {
                        dgvEXTCANID_P1.Rows.Clear();
                        DataTable_CAN1EXTDGV.Rows.Clear();
                        
                        for (i = 0; i < DGVListEXTSuppMaxRowCount; i++) {
                            CAN1EXTFrame[i] = new CANFilterListFrame();
                        }
                        
                        CAN1EXTDGV_RowNo = 0;
                        CAN1EXTDGV_SelectedRowNo = -1;
                        
                        // Caps the extended count at the grid limit in the same way.
                        if (CAN1EXTFIDListSize > DGVListEXTSuppMaxRowCount) {
                            wCount = DGVListEXTSuppMaxRowCount;
                        }
                        else {
                            wCount = CAN1EXTFIDListSize;
                        }
                        
                        for (i = 0; i < wCount; i++) {
                            CAN1EXTFrame[i].CANID_Start = CAN1EXTStartID[i];
                            CAN1EXTFrame[i].CANID_End = CAN1EXTEndID[i];
                            CAN1EXTFrame[i].str_canid_start =
                                Convert.ToString((Int64)(CAN1EXTStartID[i] & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                            CAN1EXTFrame[i].str_canid_end =
                                Convert.ToString((Int64)(CAN1EXTEndID[i] & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                            DataTable_CAN1EXTDGV.Rows.Add(CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end,
                                                          CAN1EXTFrame[i].CANID_Start, CAN1EXTFrame[i].CANID_End);
                            dgvEXTCANID_P1.Rows.Add((int)i,
                                                    CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end);
                        }
                        
                        // Makes the loaded extended entries the current list for later Add calls.
                        CAN1EXTDGV_RowNo = wCount;
                    }
                    else {
                        MessageBox.Show(String.Format("Get CAN extended IDs error, iRet = {0}",  iRet),
                            "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else {
                // This runs when the first call fails, so neither list is touched.
                MessageBox.Show(String.Format("Get CAN ID filter parameters error, iRet = {0}",  iRet),
                    "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
