/*
 * Keeps the two CAN ports' transmit and receive grids, and their send and receive counter text
 * boxes, updated only on the form's UI thread. Each method switches on the port number, 1 or 2,
 * and any other value falls through the switch and changes nothing. When the target control
 * reports InvokeRequired, the method wraps itself in a delegate and calls this.Invoke with the
 * same arguments; the second pass runs on the UI thread and takes the else branch, and Invoke
 * blocks the caller until it finishes. Row data is kept in per-port DataTables next to per-port
 * row counters, which the add methods increment and the clear methods reset to zero.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;

namespace I_7565_FD_Utility
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Binds a transmit grid to the given source, then fixes its layout so that every column is
        /// locked, read-only and unsortable, with a set width for each known column name. Port 1
        /// uses dgvSendMsg_P1 and port 2 uses dgvSendMsg_P2.
        /// </summary>
        private void SetCANTxGrid_DataSource(byte CANPort, object DataSource)
        {
            switch(CANPort)
            {
                case 1:
                     // On a worker thread InvokeRequired is true, so the work is handed to the UI
                     // thread rather than touching the control from the calling thread.
                     if(dgvSendMsg_P1.InvokeRequired)
                     {
                        SetCANTxDGVDataSourceCallback d = new SetCANTxDGVDataSourceCallback(SetCANTxGrid_DataSource);
                        // The delegate points back at this same method, so the UI-thread pass
                        // takes the else branch. The arguments are boxed in the order CANPort,
                        // DataSource to match the parameter list.
                        this.Invoke(d, new object[] { CANPort, DataSource });
                     }
                     else
                     {
                        // The source is bound before the column loop so that the loop works on the
                        // columns the binding has just produced.
                        dgvSendMsg_P1.DataSource = DataSource;
                        // Auto sizing is switched off for the grid, its columns and its rows so
                        // that the fixed widths set below are not recalculated afterwards.
                        dgvSendMsg_P1.AutoSize = false;
                        dgvSendMsg_P1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dgvSendMsg_P1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                        // The loop runs over whatever columns exist after binding; if the source
                        // yields no columns, nothing is styled and only the refresh at the end
                        // happens.
                        for (int i = 0; i < dgvSendMsg_P1.Columns.Count; i++)
                        {
                            // Every column is made unsortable, fixed in size and read-only first;
                            // the switch below then adds widths and reopens resizing for the Data
                            // column alone.
                            dgvSendMsg_P1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            dgvSendMsg_P1.Columns[i].Resizable = DataGridViewTriState.False;
                            dgvSendMsg_P1.Columns[i].ReadOnly = true;
                            // The string switch compares exactly and is case-sensitive. A column
                            // whose name is not listed keeps its default width but stays locked
                            // and read-only.
                            switch (dgvSendMsg_P1.Columns[i].Name)
                            {
                                case "No":
                                    // MinimumWidth, FillWeight and Width get the same value, so
                                    // the column cannot be made narrower than its set size, and
                                    // the weights keep the same ratios as the widths if Fill
                                    // sizing is ever used.
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 30;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 30;
                                    dgvSendMsg_P1.Columns[i].Width = 30;
                                    break;
                                case "MODE":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 45;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 45;
                                    dgvSendMsg_P1.Columns[i].Width = 45;
                                    break;
                                // The identifier column is 90 wide, twice the 45 of MODE, which
                                // leaves room for a longer hex ID.
                                case "ID(hex)":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 90;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 90;
                                    dgvSendMsg_P1.Columns[i].Width = 90;
                                    break;
                                // RTR, FDF and DL share the narrow 35 width because each holds a
                                // short value.
                                case "RTR":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 35;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 35;
                                    dgvSendMsg_P1.Columns[i].Width = 35;
                                    break;
                                case "FDF":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 35;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 35;
                                    dgvSendMsg_P1.Columns[i].Width = 35;
                                    break;
                                case "DL":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 35;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 35;
                                    dgvSendMsg_P1.Columns[i].Width = 35;
                                    break;
                                case "Data":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 240;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 240;
                                    dgvSendMsg_P1.Columns[i].Width = 240;
                                    dgvSendMsg_P1.Columns[i].Resizable = DataGridViewTriState.True;
                                    break;
                                // Timer and Status both get 85.
                                case "Timer":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 85;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 85;
                                    dgvSendMsg_P1.Columns[i].Width = 85;
                                    break;
                                case "Status":
                                    dgvSendMsg_P1.Columns[i].MinimumWidth = 85;
                                    dgvSendMsg_P1.Columns[i].FillWeight = 85;
                                    dgvSendMsg_P1.Columns[i].Width = 85;
                                    break;
                            }
                        }

                        // Repaints the grid at once so the new binding and widths show without
                        // waiting for the next paint cycle.
                        dgvSendMsg_P1.Refresh();
                     }
                    break;
                // Port 2 repeats port 1 step for step on dgvSendMsg_P2, with the same widths, so
                // any layout change has to be made in both branches.
                case 2:
                    if (dgvSendMsg_P2.InvokeRequired)
                    {
                        SetCANTxDGVDataSourceCallback d = new SetCANTxDGVDataSourceCallback(SetCANTxGrid_DataSource);
                        this.Invoke(d, new object[] { CANPort, DataSource });
                    }
                    else
                    {
                        dgvSendMsg_P2.DataSource = DataSource;
                        dgvSendMsg_P2.AutoSize = false;
                        dgvSendMsg_P2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dgvSendMsg_P2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                        for (int i = 0; i < dgvSendMsg_P2.Columns.Count; i++)
                        {
                            dgvSendMsg_P2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            dgvSendMsg_P2.Columns[i].Resizable = DataGridViewTriState.False;
                            dgvSendMsg_P2.Columns[i].ReadOnly = true;
                            switch (dgvSendMsg_P2.Columns[i].Name)
                            {
                                case "No":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 30;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 30;
                                    dgvSendMsg_P2.Columns[i].Width = 30;
                                    break;
                                case "MODE":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 45;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 45;
                                    dgvSendMsg_P2.Columns[i].Width = 45;
                                    break;
                                case "ID(hex)":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 90;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 90;
                                    dgvSendMsg_P2.Columns[i].Width = 90;
                                    break;
                                case "RTR":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 35;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 35;
                                    dgvSendMsg_P2.Columns[i].Width = 35;
                                    break;
                                case "FDF":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 35;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 35;
                                    dgvSendMsg_P2.Columns[i].Width = 35;
                                    break;
                                case "DL":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 35;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 35;
                                    dgvSendMsg_P2.Columns[i].Width = 35;
                                    break;
                                case "Data":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 240;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 240;
                                    dgvSendMsg_P2.Columns[i].Width = 240;
                                    dgvSendMsg_P2.Columns[i].Resizable = DataGridViewTriState.True;
                                    break;
                                case "Timer":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 85;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 85;
                                    dgvSendMsg_P2.Columns[i].Width = 85;
                                    break;
                                case "Status":
                                    dgvSendMsg_P2.Columns[i].MinimumWidth = 85;
                                    dgvSendMsg_P2.Columns[i].FillWeight = 85;
                                    dgvSendMsg_P2.Columns[i].Width = 85;
                                    break;
                            }
                        }

                        dgvSendMsg_P2.Refresh();
                    }
                     break;
            }
            
        }

        /// <summary>
        /// Binds a receive grid and locks its columns the same way as the transmit grid, using the
        /// receive column set: a 65-wide counter column and two 150-wide time columns in place of
        /// Timer and Status.
        /// </summary>
        private void SetCANRxGrid_DataSource(byte CANPort, object DataSource)
        {
            switch(CANPort)
            {
                case 1:
                    // Receive-grid calls are marshalled through the receive delegate type, with
                    // CANPort and DataSource passed in parameter order.
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        SetCANRxDGVDataSourceCallback d = new SetCANRxDGVDataSourceCallback(SetCANRxGrid_DataSource);
                        this.Invoke(d, new object[] { CANPort, DataSource });
                    }
                    else
                    {
                        // As on the transmit side, binding comes before the loop so that the loop
                        // styles the columns the new source produced.
                        dgvRecvMsg_P1.DataSource = DataSource;
                        dgvRecvMsg_P1.AutoSize = false;
                        dgvRecvMsg_P1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dgvRecvMsg_P1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                        for (int i = 0; i < dgvRecvMsg_P1.Columns.Count; i++)
                        {
                            dgvRecvMsg_P1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            dgvRecvMsg_P1.Columns[i].Resizable = DataGridViewTriState.False;
                            dgvRecvMsg_P1.Columns[i].ReadOnly = true;
                            switch (dgvRecvMsg_P1.Columns[i].Name)
                            {
                                // Both "No" and "Num" map to the same 65 width, so either name
                                // works for the counter column. That is wider than the 30 used for
                                // "No" on the transmit grid.
                                case "No":
                                case "Num":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 65;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 65;
                                    dgvRecvMsg_P1.Columns[i].Width = 65;
                                    break;
                                case "MODE":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 45;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 45;
                                    dgvRecvMsg_P1.Columns[i].Width = 45;
                                    break;
                                case "ID(hex)":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 90;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 90;
                                    dgvRecvMsg_P1.Columns[i].Width = 90;
                                    break;
                                case "RTR":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 35;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 35;
                                    dgvRecvMsg_P1.Columns[i].Width = 35;
                                    break;
                                case "FDF":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 35;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 35;
                                    dgvRecvMsg_P1.Columns[i].Width = 35;
                                    break;
                                case "DL":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 35;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 35;
                                    dgvRecvMsg_P1.Columns[i].Width = 35;
                                    break;
                                // Data stays the only resizable column, here as on the transmit
                                // grid.
                                case "Data":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 240;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 240;
                                    dgvRecvMsg_P1.Columns[i].Width = 240;
                                    dgvRecvMsg_P1.Columns[i].Resizable = DataGridViewTriState.True;
                                    break;
                                // Both time columns get 150, the widest after Data.
                                case "TimeStamp(sec)":
                                case "CycleTime(sec)":
                                    dgvRecvMsg_P1.Columns[i].MinimumWidth = 150;
                                    dgvRecvMsg_P1.Columns[i].FillWeight = 150;
                                    dgvRecvMsg_P1.Columns[i].Width = 150;
                                    break;
                            }
                        }


                        dgvRecvMsg_P1.Refresh();
                    }
                    break;
                // Port 2 mirrors port 1 on dgvRecvMsg_P2 with the same widths.
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        SetCANRxDGVDataSourceCallback d = new SetCANRxDGVDataSourceCallback(SetCANRxGrid_DataSource);
                        this.Invoke(d, new object[] { CANPort, DataSource });
                    }
                    else
                    {
                        dgvRecvMsg_P2.DataSource = DataSource;
                        dgvRecvMsg_P2.AutoSize = false;
                        dgvRecvMsg_P2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dgvRecvMsg_P2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                        for (int i = 0; i < dgvRecvMsg_P2.Columns.Count; i++)
                        {
                            dgvRecvMsg_P2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            dgvRecvMsg_P2.Columns[i].Resizable = DataGridViewTriState.False;
                            dgvRecvMsg_P2.Columns[i].ReadOnly = true;
                            switch (dgvRecvMsg_P2.Columns[i].Name)
                            {
                                case "No":
                                case "Num":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 65;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 65;
                                    dgvRecvMsg_P2.Columns[i].Width = 65;
                                    break;
                                case "MODE":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 45;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 45;
                                    dgvRecvMsg_P2.Columns[i].Width = 45;
                                    break;
                                case "ID(hex)":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 90;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 90;
                                    dgvRecvMsg_P2.Columns[i].Width = 90;
                                    break;
                                case "RTR":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 35;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 35;
                                    dgvRecvMsg_P2.Columns[i].Width = 35;
                                    break;
                                case "FDF":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 35;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 35;
                                    dgvRecvMsg_P2.Columns[i].Width = 35;
                                    break;
                                case "DL":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 35;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 35;
                                    dgvRecvMsg_P2.Columns[i].Width = 35;
                                    break;
                                case "Data":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 240;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 240;
                                    dgvRecvMsg_P2.Columns[i].Width = 240;
                                    dgvRecvMsg_P2.Columns[i].Resizable = DataGridViewTriState.True;
                                    break;
                                case "TimeStamp(sec)":
                                case "CycleTime(sec)":
                                    dgvRecvMsg_P2.Columns[i].MinimumWidth = 150;
                                    dgvRecvMsg_P2.Columns[i].FillWeight = 150;
                                    dgvRecvMsg_P2.Columns[i].Width = 150;
                                    break;
                            }
                        }


                        dgvRecvMsg_P2.Refresh();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Removes every column from a transmit grid and resets that port's transmit row counter to
        /// zero, on the UI thread.
        /// </summary>
        private void SetCANTxGrid_ClearColumn(byte CANPort)
        {
            switch(CANPort)
            {
                case 1:
                    if (dgvSendMsg_P1.InvokeRequired)
                    {
                        ClearCANTxDGVColumnCallback d = new ClearCANTxDGVColumnCallback(SetCANTxGrid_ClearColumn);
                        this.Invoke(d, new object[] { CANPort });
                    }
                    else
                    {
                        // Clearing the columns empties the grid's layout; the column styling from
                        // SetCANTxGrid_DataSource is lost and must be applied again after a new
                        // bind.
                        dgvSendMsg_P1.Columns.Clear();
                        // The counter is reset in the same UI-thread pass as the column clear, so
                        // the two do not drift apart between threads.
                        CAN1TxDGV_RowNo = 0;
                    }
                    break;
                case 2:
                    if (dgvSendMsg_P2.InvokeRequired)
                    {
                        ClearCANTxDGVColumnCallback d = new ClearCANTxDGVColumnCallback(SetCANTxGrid_ClearColumn);
                        this.Invoke(d, new object[] { CANPort });
                    }
                    else
                    {
                        dgvSendMsg_P2.Columns.Clear();
                        CAN2TxDGV_RowNo = 0;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Empties a port's receive table, resets its row counter and scrolls the receive grid to
        /// the top, all on the UI thread.
        /// </summary>
        public void SetCANRxGrid_ClearRow(byte CANPort)
        {
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        ClearCANRxDGVRowCallback d = new ClearCANRxDGVRowCallback(SetCANRxGrid_ClearRow);
                        this.Invoke(d, new object[] { CANPort});
                    }
                    else
                    {
                        // The counter is zeroed before the rows are removed. Both happen inside
                        // this single UI-thread call, so no add can land between them.
                        CAN1RxDGV_RowNo = 0;
                        // Rows are removed from the DataTable rather than from the grid, and the
                        // columns are kept, so later adds reuse the same schema.
                        DataTable_CAN1RxDGV.Rows.Clear();
                        // A layout pass runs before the visibility call so that the call sees the
                        // grid without its removed rows.
                        dgvRecvMsg_P1.PerformLayout();
                        // The table is empty right after the clear, so the index passed here is 0.
                        EnsureVisibleRow(dgvRecvMsg_P1, DataTable_CAN1RxDGV.Rows.Count);
                        dgvRecvMsg_P1.Refresh();
                    }
                    break;
                // Port 2 repeats the same reset on DataTable_CAN2RxDGV and dgvRecvMsg_P2.
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        ClearCANRxDGVRowCallback d = new ClearCANRxDGVRowCallback(SetCANRxGrid_ClearRow);
                        this.Invoke(d, new object[] { CANPort});
                    }
                    else
                    {
                        CAN2RxDGV_RowNo = 0;
                        DataTable_CAN2RxDGV.Rows.Clear();
                        dgvRecvMsg_P2.PerformLayout();
                        EnsureVisibleRow(dgvRecvMsg_P2, DataTable_CAN2RxDGV.Rows.Count);
                        dgvRecvMsg_P2.Refresh();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Removes every column from a receive grid and resets that port's receive row counter. The
        /// DataTable is not touched here; SetCANRxGrid_ClearRow is the method that empties it.
        /// </summary>
        private void SetCANRxGrid_ClearColumn(byte CANPort)
        {
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        ClearCANRxDGVColumnCallback d = new ClearCANRxDGVColumnCallback(SetCANRxGrid_ClearColumn);
                        this.Invoke(d, new object[] { CANPort });
                    }
                    else
                    {
                        // Like the transmit version, this drops the grid columns and their widths;
                        // SetCANRxGrid_DataSource has to run again to restore them.
                        dgvRecvMsg_P1.Columns.Clear();
                        CAN1RxDGV_RowNo = 0;
                    }
                    break;
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        ClearCANRxDGVColumnCallback d = new ClearCANRxDGVColumnCallback(SetCANRxGrid_ClearColumn);
                        this.Invoke(d, new object[] { CANPort });
                    }
                    else
                    {
                        dgvRecvMsg_P2.Columns.Clear();
                        CAN2RxDGV_RowNo = 0;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Appends one received message row to a port's receive DataTable and counts it, on the UI
        /// thread. The grid is not refreshed or scrolled here; SetCANRxGrid_AutoScroll and
        /// SetCANRxGrid_Refresh are separate calls.
        /// </summary>
        public void AddCANRxGrid_RowData(byte CANPort, object[] rowdata)
        {
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        AddCANRxDGVRowsCallback d = new AddCANRxDGVRowsCallback(AddCANRxGrid_RowData);
                        // rowdata is passed to the delegate as a single element of the argument
                        // array, so it arrives in the UI-thread pass as the same array.
                        this.Invoke(d, new object[] { CANPort, rowdata });
                    }
                    else
                    {
                        // The values are taken in column order. DataRowCollection.Add throws if
                        // the array holds more values than the table has columns, and in that case
                        // the counter below is not incremented.
                        DataTable_CAN1RxDGV.Rows.Add(rowdata);
                        // The counter goes up by one for each successful add. For example, three
                        // adds after a clear leave it at 3, matching the table's row count as long
                        // as rows are added only through this method.
                        CAN1RxDGV_RowNo++;
                    }
                    break;
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        AddCANRxDGVRowsCallback d = new AddCANRxDGVRowsCallback(AddCANRxGrid_RowData);
                        this.Invoke(d, new object[] { CANPort, rowdata });
                    }
                    else
                    {
                        DataTable_CAN2RxDGV.Rows.Add(rowdata);
                        CAN2RxDGV_RowNo++;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Appends one transmit row to a port's DataTable and also to the grid's own Rows
        /// collection, then increments that port's transmit counter.
        /// </summary>
        public void AddCANTxGrid_RowData(byte CANPort, object[] rowdata)
        {
            switch(CANPort)
            {
                case 1:
                    if (dgvSendMsg_P1.InvokeRequired)
                    {
                        AddCANTxDGVRowsCallback d = new AddCANTxDGVRowsCallback(AddCANTxGrid_RowData);
                        this.Invoke(d, new object[] { CANPort, rowdata });
                    }
                    else
                    {
                        // The same values are added to both the table and the grid, so row n in
                        // DataTable_CAN1TxDGV lines up with row n in dgvSendMsg_P1.
                        // ModifyCANTxGrid_RowData depends on this when it uses one index for both.
                        DataTable_CAN1TxDGV.Rows.Add(rowdata);
                        dgvSendMsg_P1.Rows.Add(rowdata);
                        // The counter is incremented only after both adds succeed; if either add
                        // throws, it keeps its old value.
                        CAN1TxDGV_RowNo++;
                    }
                
                    break;
                case 2:
                    if (dgvSendMsg_P2.InvokeRequired)
                    {
                        AddCANTxDGVRowsCallback d = new AddCANTxDGVRowsCallback(AddCANTxGrid_RowData);
                        this.Invoke(d, new object[] { CANPort, rowdata });
                    }
                    else
                    {
                        // Port 2 keeps DataTable_CAN2TxDGV and dgvSendMsg_P2 aligned the same way.
                        DataTable_CAN2TxDGV.Rows.Add(rowdata);
                        dgvSendMsg_P2.Rows.Add(rowdata);
                        CAN2TxDGV_RowNo++;
                    }
                
                    break;
            }
            
        }

        /// <summary>
        /// Replaces every value of one existing receive row in place, on the UI thread. The row
        /// keeps its position and the counter is unchanged.
        /// </summary>
        public void ModifyCANRxGrid_RowData(byte CANPort, int rowindex, object[] rowdata)
        {
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        ModifyCANRxDGVRowsCallback d = new ModifyCANRxDGVRowsCallback(ModifyCANRxGrid_RowData);
                        // rowindex travels between CANPort and rowdata in the boxed array,
                        // matching the parameter order.
                        this.Invoke(d, new object[] { CANPort,rowindex, rowdata });
                    }
                    else
                    {
                        // rowindex must be within the table's current rows, or the indexer throws.
                        // Setting ItemArray writes the values in column order, so rowdata should
                        // follow the same column layout used by AddCANRxGrid_RowData.
                        DataTable_CAN1RxDGV.Rows[rowindex].ItemArray = rowdata;
                    }
                    break;
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        ModifyCANRxDGVRowsCallback d = new ModifyCANRxDGVRowsCallback(ModifyCANRxGrid_RowData);
                        this.Invoke(d, new object[] { CANPort,rowindex, rowdata });
                    }
                    else
                    {
                        DataTable_CAN2RxDGV.Rows[rowindex].ItemArray = rowdata;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Overwrites one transmit row, writing each value both to the DataTable row and to the
        /// matching grid cell so the two stay equal.
        /// </summary>
        public void ModifyCANTxGrid_RowData(byte CANPort, int rowindex, object[] rowdata)
        {
            switch (CANPort)
            {
                case 1:
                     if(dgvSendMsg_P1.InvokeRequired)
                     {
                        ModifyCANTxDGVRowsCallback d = new ModifyCANTxDGVRowsCallback(ModifyCANTxGrid_RowData);
                        this.Invoke(d, new object[] { CANPort, rowindex, rowdata });
                     }
                     else
                     {
                         // The same rowindex looks up both the DataRow and the grid row, which
                         // relies on the two being kept aligned by AddCANTxGrid_RowData. An index
                         // past either collection throws before anything is written.
                         DataRow r = DataTable_CAN1TxDGV.Rows[rowindex];
                         DataGridViewRow dr = dgvSendMsg_P1.Rows[rowindex];
                         // Only the first rowdata.Length columns are written. For example, a
                         // 3-element array changes columns 0, 1 and 2 and leaves every later
                         // column as it was.
                         for (int i = 0; i < rowdata.Length; i++)
                         {
                             r[i] = rowdata[i];
                             // Grid cells are set alongside the table cells rather than through
                             // data binding, because rows added through dgvSendMsg_P1.Rows.Add are
                             // written to the grid directly.
                             dr.Cells[i].Value = rowdata[i];
                         }
                     }
                    break;
                case 2:
                     if(dgvSendMsg_P2.InvokeRequired)
                     {
                        ModifyCANTxDGVRowsCallback d = new ModifyCANTxDGVRowsCallback(ModifyCANTxGrid_RowData);
                        this.Invoke(d, new object[] { CANPort, rowindex, rowdata });
                     }
                     else
                     {
                         // Port 2 does the same dual write on DataTable_CAN2TxDGV and
                         // dgvSendMsg_P2.
                         DataRow r = DataTable_CAN2TxDGV.Rows[rowindex];
                         DataGridViewRow dr = dgvSendMsg_P2.Rows[rowindex];
                         for (int i = 0; i < rowdata.Length; i++)
                         {
                             r[i] = rowdata[i];
                             dr.Cells[i].Value = rowdata[i];
                         }
                     }
                    break;
            }
            
        }

        /// <summary>
        ///CAN消息显示datagridview滚动到指定行.
        /// </summary>
        public void SetCANRxGrid_AutoScroll(byte CANPort)
        {
            // Scrolls a receive grid to the newest row of its DataTable on the UI thread; callers
            // use it after adding rows, since AddCANRxGrid_RowData does not scroll.
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        SetCANRxDGVDisplayedCellCallback d = new SetCANRxDGVDisplayedCellCallback(SetCANRxGrid_AutoScroll);
                        this.Invoke(d, new object[] { CANPort });
                    }
                    else
                    {
                        // A layout pass runs first so that the rows just added to the table are
                        // part of the grid's layout before the target row is chosen.
                        dgvRecvMsg_P1.PerformLayout();
                        // The target is the last index, Rows.Count - 1. For example, 120 rows give
                        // 119; an empty table gives -1.
                        EnsureVisibleRow(dgvRecvMsg_P1, DataTable_CAN1RxDGV.Rows.Count - 1);
                        // Repaints right away so the scrolled position shows before the next
                        // message arrives.
                        dgvRecvMsg_P1.Refresh();
                    }
                    break;
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        SetCANRxDGVDisplayedCellCallback d = new SetCANRxDGVDisplayedCellCallback(SetCANRxGrid_AutoScroll);
                        this.Invoke(d, new object[] { CANPort });
                    }
                    else
                    {
                        // Port 2 scrolls dgvRecvMsg_P2 to the last row of DataTable_CAN2RxDGV in
                        // the same way.
                        dgvRecvMsg_P2.PerformLayout();
                        EnsureVisibleRow(dgvRecvMsg_P2, DataTable_CAN2RxDGV.Rows.Count - 1);
                        dgvRecvMsg_P2.Refresh();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Set_Mesage_DGV_Enable:CAN消息显示datagridview禁用/使能.
        /// </summary>
        public void SetCANRxGrid_Enable(byte CANPort, bool EnableMode)
        {
            // The switch selects the port's receive grid and marshals the call to the UI thread
            // when needed; the flag is passed through unchanged.
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        SetCANRxDGVEnableCallback d = new SetCANRxDGVEnableCallback(SetCANRxGrid_Enable);
                        this.Invoke(d, new object[] { CANPort, EnableMode });
                    }
                    else
                    {
                        // A disabled grid stays on screen but stops taking user input. Rows can
                        // still be added to its DataTable through AddCANRxGrid_RowData.
                        dgvRecvMsg_P1.Enabled = EnableMode;
                    }
                    break;
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        SetCANRxDGVEnableCallback d = new SetCANRxDGVEnableCallback(SetCANRxGrid_Enable);
                        this.Invoke(d, new object[] { CANPort, EnableMode });
                    }
                    else
                    {
                        dgvRecvMsg_P2.Enabled = EnableMode;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Set_Mesage_DGV_Refresh:CAN消息显示datagridview刷新.
        /// </summary>
        public void SetCANRxGrid_Refresh(byte CANPort)
        {
            // Only repaints the selected receive grid; unlike SetCANRxGrid_AutoScroll, it runs no
            // layout pass and does not move the scroll position.
            switch(CANPort)
            {
                case 1:
                    if (dgvRecvMsg_P1.InvokeRequired)
                    {
                        SetCANRxDGVRefreshCallback d = new SetCANRxDGVRefreshCallback(SetCANRxGrid_Refresh);
                        this.Invoke(d, new object[] { CANPort});
                    }
                    else
                    {
                        dgvRecvMsg_P1.Refresh();
                    }
                    break;
                case 2:
                    if (dgvRecvMsg_P2.InvokeRequired)
                    {
                        SetCANRxDGVRefreshCallback d = new SetCANRxDGVRefreshCallback(SetCANRxGrid_Refresh);
                        this.Invoke(d, new object[] { CANPort});
                    }
                    else
                    {
                        dgvRecvMsg_P2.Refresh();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Shows a port's transmit count in its text box, on the UI thread. The InvokeRequired
        /// check is made on the text box itself rather than on a grid.
        /// </summary>
        public void SetCANTx_SendCnt(byte CANPort, uint Cnt)
        {
            switch(CANPort)
            {
                case 1:
                    if (txtSendMsg_P1_SendCnt.InvokeRequired)
                    {
                        SetCANTxSendCntCallback d = new SetCANTxSendCntCallback(SetCANTx_SendCnt);
                        this.Invoke(d, new object[] { CANPort, Cnt });
                    }
                    else
                    {
                        // The count is shown as plain decimal digits, so a uint from 0 up to
                        // 4294967295 fits with no sign or separators.
                        txtSendMsg_P1_SendCnt.Text = Cnt.ToString();
                    }
                    break;
                case 2:
                    if (txtSendMsg_P2_SendCnt.InvokeRequired)
                    {
                        SetCANTxSendCntCallback d = new SetCANTxSendCntCallback(SetCANTx_SendCnt);
                        this.Invoke(d, new object[] { CANPort, Cnt });
                    }
                    else
                    {
                        // Port 2 writes to txtSendMsg_P2_SendCnt; any other port value leaves both
                        // boxes unchanged.
                        txtSendMsg_P2_SendCnt.Text = Cnt.ToString();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Shows a port's receive count in its text box, on the UI thread, the same way
        /// SetCANTx_SendCnt shows the transmit count.
        /// </summary>
        public void SetCANRx_RecvCnt(byte CANPort, uint Cnt)
        {
            switch(CANPort)
            {
                case 1:
                    if (txtRecvMsg_P1_RecvCnt.InvokeRequired)
                    {
                        SetCANRxRecvCntCallback d = new SetCANRxRecvCntCallback(SetCANRx_RecvCnt);
                        this.Invoke(d, new object[] { CANPort, Cnt });
                    }
                    else
                    {
                        // The value is whatever the caller passes; this method does not read the
                        // receive row counters kept by the grid methods above.
                        txtRecvMsg_P1_RecvCnt.Text = Cnt.ToString();
                    }
                    break;
                case 2:
                    if (txtRecvMsg_P2_RecvCnt.InvokeRequired)
                    {
                        SetCANRxRecvCntCallback d = new SetCANRxRecvCntCallback(SetCANRx_RecvCnt);
                        this.Invoke(d, new object[] { CANPort, Cnt });
                    }
                    else
                    {
                        // Port 2 writes to txtRecvMsg_P2_RecvCnt; an unknown port number leaves
                        // the display unchanged.
                        txtRecvMsg_P2_RecvCnt.Text = Cnt.ToString();
                    }
                    break;
            }
            
        }
    }
}
