/*
 * Sets up and edits the acceptance filtering of two CAN ports on one device, identified by
 * CANFD_DEVID. When the form loads it translates control captions from Language.xml, builds an
 * empty standard-ID grid and extended-ID grid for each port along with their DataTables and
 * filter-frame arrays, then reads each port's remote-frame reject flags from the device into
 * checkboxes. The reject buttons write the checkbox state back to the device as 0/1 flags. The
 * grid methods route work by port number 1 or 2 and re-run themselves on the UI thread through
 * Invoke when called from another thread. Row counters, tables, frame arrays, reject flags and
 * list sizes are all form fields shared by these methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using System.IO;
using CAN_FD_Net;
using System.Xml;

namespace I_7565_FD_Utility
{
    public partial class frmModuleConfig : Form
    {
        // thread safe call back
        #region Variables and Delegates

        #region Variables definition

        public int CAN1STDDGV_SelectedRowNo = -1;
        /// <summary>
        /// Both selection indexes start at -1, below the first DataGridView row index of 0; this
        /// pair covers the standard-ID grids of ports 1 and 2.
        /// </summary>
        public int CAN2STDDGV_SelectedRowNo = -1;

        /// <summary>
        /// Same start value for the extended-ID grids of ports 1 and 2.
        /// </summary>
        public int CAN1EXTDGV_SelectedRowNo = -1;
        public int CAN2EXTDGV_SelectedRowNo = -1;

        /// <summary>
        /// The standard lists hold 128 entries and the extended lists 64. The loops in
        /// SetCANSTDDGV_Initialize and SetCANEXTDGV_Initialize fill exactly these counts. Each
        /// slot stays null until its port has been initialized.
        /// </summary>
        public CANFilterListFrame[] CAN1STDFrame = new CANFilterListFrame[DGVListSTDSuppMaxRowCount];
        public CANFilterListFrame[] CAN1EXTFrame = new CANFilterListFrame[DGVListEXTSuppMaxRowCount];

        /// <summary>
        /// The port 2 arrays use the same two size constants as port 1; SetCANSTDDGV_Initialize(2)
        /// and SetCANEXTDGV_Initialize(2) fill them.
        /// </summary>
        public CANFilterListFrame[] CAN2STDFrame = new CANFilterListFrame[DGVListSTDSuppMaxRowCount];
        public CANFilterListFrame[] CAN2EXTFrame = new CANFilterListFrame[DGVListEXTSuppMaxRowCount];

        #endregion

        #region Delegates definition

        /// <summary>
        /// Signature of the global-filter read: device ID and port go in, and the reject flags for
        /// standard and extended remote frames and the two exact-ID list sizes come out.
        /// </summary>
        private delegate void CANFD_GetCANGlobalFilterDelegate(uint iDeviceID, byte iCANPort,
            out byte iCANRFS, out byte iCANRFE, out uint iExactSTDIDListSize, out uint iExactEXTIDListSize);

        /// <summary>
        /// Write counterpart, taking the two reject flags as bytes, where 1 means reject as in the
        /// checkbox handlers.
        /// </summary>
        private delegate void CANFD_SetCANGlobalFilterDelegate(uint iDeviceID, byte iCANPort, byte iCANRFS, byte iCANRFE);
        /// <summary>
        /// These four callback types let each grid method pass itself to Control.Invoke; their
        /// parameters match the method's own, so the marshalled call re-enters the same method with
        /// the same port and data.
        /// </summary>
        private delegate void SetCANEXTDGVInitializeCallback(byte iCANPort);
        private delegate void SetCANSTDDGVInitializeCallback(byte iCANPort);
        private delegate void SetCANSTDDGVDataSourceCallback(byte CANPort, object DataSource);
        private delegate void SetCANEXTDGVDataSourceCallback(byte CANPort, object DataSource);


        #endregion
        #endregion

        #region Functions



        /// <summary>
        /// Only builds the designer controls; grids, tables, device ID, captions and reject
        /// checkboxes are set up later in frmModuleConfig_Load.
        /// </summary>
        public frmModuleConfig()
        {
            InitializeComponent();
        }

        // Set CAN standard filter ID datagridview control and initialize
        // Input:
        //      1)CANPort: CAN communication port. 1:CAN port 1, 2:CAN port 2.
        // Operation Steps:
        // Step 1: Clear standard filter ID datagridview control.
        // Step 2: Set columns of filter ID datagridview control.
        //      2.1 Set number of columns.
        //      2.2 Initialize 1st column, shows index sequence of rows.
        //      2.3 Initialize 2nd column, shows CAN standard filter ID (From).
        //      2.4 Initialize 3rd column, shows CAN standard filter ID (To).
        //      2.5 Disable automatic sizing of the columns.
        // Step 3: Initialize Standard CAN filter item list
        public void SetCANSTDDGV_Initialize(byte CANPort)
        {
            if (CANPort == 1)
            {

                // Off the UI thread the method hands itself to Invoke, which blocks until the UI
                // thread has run it; that inner run sees InvokeRequired as false and takes the
                // else branch.
                if (this.dgvSTDCANID_P1.InvokeRequired)
                {
                    SetCANSTDDGVInitializeCallback d = new SetCANSTDDGVInitializeCallback(SetCANSTDDGV_Initialize);
                    this.Invoke(d, new object[] { CANPort });
                }
                else
                {
                    // Step 1
                    dgvSTDCANID_P1.Columns.Clear();
                    // The row counter restarts at 0 together with the cleared columns, so rows
                    // added later are numbered from the start again.
                    CAN1STDDGV_RowNo = 0;

                    // Step 2
                    dgvSTDCANID_P1.ColumnCount = 3;
                    // step 2.1
                    dgvSTDCANID_P1.Columns[0].Name = "No";
                    dgvSTDCANID_P1.Columns[0].HeaderText = "No";
                    // Name and HeaderText are kept identical because SetCANSTDGrid_DataSource
                    // chooses each column's width by Name; renaming a column here without changing
                    // the switch there leaves it at its default width.
                    dgvSTDCANID_P1.Columns[1].Name = "From-CAN ID(hex)";
                    dgvSTDCANID_P1.Columns[1].HeaderText = "From-CAN ID(hex)";
                    dgvSTDCANID_P1.Columns[2].Name = "To-CAN ID(hex)";
                    dgvSTDCANID_P1.Columns[2].HeaderText = "To-CAN ID(hex)";

                    // Step 2.5
                    for (int i = 0; i < 3; i++)
                    {
                        dgvSTDCANID_P1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    dgvSTDCANID_P1.Refresh();

                    // Step 3
                    SetCANSTDGrid_DataSource(1, null);

                    // A new table replaces any earlier one, so reinitializing drops every filter
                    // row held for the port. It keeps each range twice, as hex text and as UInt32,
                    // and its column names use spaces where the grid's columns use hyphens. The
                    // grid was unbound with a null source just above, so this table is not shown
                    // until it is passed to SetCANSTDGrid_DataSource.
                    DataTable_CAN1STDDGV = new DataTable();
                    DataTable_CAN1STDDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN1STDDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN1STDDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    DataTable_CAN1STDDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));

                    // The loop bound is the same constant that sized CAN1STDFrame, so the index
                    // stays in range; each slot gets a new CANFilterListFrame, replacing any
                    // earlier object, so no slot is null afterwards.
                    for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                    {
                        CAN1STDFrame[i] = new CANFilterListFrame();

                    }


                }

            }
            else if (CANPort == 2)
            {

                // Port 2 repeats the port 1 steps on dgvSTDCANID_P2, CAN2STDDGV_RowNo,
                // DataTable_CAN2STDDGV and CAN2STDFrame; a change to one branch has to be made in
                // the other as well.
                if (this.dgvSTDCANID_P2.InvokeRequired)
                {
                    SetCANSTDDGVInitializeCallback d = new SetCANSTDDGVInitializeCallback(SetCANSTDDGV_Initialize);
                    this.Invoke(d, new object[] { CANPort });
                }
                else
                {
                    // Step 1
                    dgvSTDCANID_P2.Columns.Clear();
                    CAN2STDDGV_RowNo = 0;

                    // Step 2
                    dgvSTDCANID_P2.ColumnCount = 3;
                    // step 2.1
                    dgvSTDCANID_P2.Columns[0].Name = "No";
                    dgvSTDCANID_P2.Columns[0].HeaderText = "No";
                    dgvSTDCANID_P2.Columns[1].Name = "From-CAN ID(hex)";
                    dgvSTDCANID_P2.Columns[1].HeaderText = "From-CAN ID(hex)";
                    dgvSTDCANID_P2.Columns[2].Name = "To-CAN ID(hex)";
                    dgvSTDCANID_P2.Columns[2].HeaderText = "To-CAN ID(hex)";

                    // Step 2.5
                    for (int i = 0; i < 3; i++)
                    {
                        dgvSTDCANID_P2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    dgvSTDCANID_P2.Refresh();

                    // Step 3
                    SetCANSTDGrid_DataSource(2, null);

                    DataTable_CAN2STDDGV = new DataTable();
                    DataTable_CAN2STDDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN2STDDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN2STDDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    DataTable_CAN2STDDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));

                    for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                    {
                        CAN2STDFrame[i] = new CANFilterListFrame();

                    }

                }
            }
            else
            {
                // A port value other than 1 or 2 ends here, leaving grids, tables, counters and
                // frame arrays untouched.
                return;
            }


        }

        // Set CAN Extension filter ID datagridview control and initialize
        // Input:
        //      1)CANPort: CAN communication port. 1:CAN port 1, 2:CAN port 2.
        // Operation Steps:
        // Step 1: Clear extension filter ID datagridview control.
        // Step 2: Set columns of filter ID datagridview control.
        //      2.1 Set number of columns.
        //      2.2 Initialize 1st column, shows index sequence of rows.
        //      2.3 Initialize 2nd column, shows CAN extension filter ID (From).
        //      2.4 Initialize 3rd column, shows CAN extension filter ID (To).
        //      2.5 Disable automatic sizing of the columns.
        // Step 3: Initialize Extension CAN filter item list
        public void SetCANEXTDGV_Initialize(byte CANPort)
        {
            // Same layout and steps as the standard grids; only the control, the row counter, the
            // table and the frame array differ, along with the loop limit
            // DGVListEXTSuppMaxRowCount.
            if (CANPort == 1)
            {
                // Marshals to the UI thread the same way as SetCANSTDDGV_Initialize, passing the
                // port back through the callback.
                if (this.dgvEXTCANID_P1.InvokeRequired)
                {
                    SetCANEXTDGVInitializeCallback d = new SetCANEXTDGVInitializeCallback(SetCANEXTDGV_Initialize);
                    this.Invoke(d, new object[] { CANPort });
                }
                else
                {
                    // Step 1
                    dgvEXTCANID_P1.Columns.Clear();
                    CAN1EXTDGV_RowNo = 0;

                    // Step 2
                    dgvEXTCANID_P1.ColumnCount = 3;
                    // step 2.1
                    dgvEXTCANID_P1.Columns[0].Name = "No";
                    dgvEXTCANID_P1.Columns[0].HeaderText = "No";
                    dgvEXTCANID_P1.Columns[1].Name = "From-CAN ID(hex)";
                    dgvEXTCANID_P1.Columns[1].HeaderText = "From-CAN ID(hex)";
                    dgvEXTCANID_P1.Columns[2].Name = "To-CAN ID(hex)";
                    dgvEXTCANID_P1.Columns[2].HeaderText = "To-CAN ID(hex)";

                    // Step 2.5
                    for (int i = 0; i < 3; i++)
                    {
                        dgvEXTCANID_P1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    dgvEXTCANID_P1.Refresh();

                    // Step 3
                    SetCANEXTGrid_DataSource(1, null);

                    // A new extended table replaces any earlier one and drops its rows; it is not
                    // bound here, because the grid was just given a null source.
                    DataTable_CAN1EXTDGV = new DataTable();
                    DataTable_CAN1EXTDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN1EXTDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN1EXTDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    DataTable_CAN1EXTDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));

                    // Runs to DGVListEXTSuppMaxRowCount, the constant that also sized
                    // CAN1EXTFrame, so every slot of the extended array is filled and none is
                    // skipped.
                    for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                    {
                        CAN1EXTFrame[i] = new CANFilterListFrame();

                    }

                }

            }
            else if (CANPort == 2)
            {
                // Port 2 mirrors port 1 on dgvEXTCANID_P2, CAN2EXTDGV_RowNo, DataTable_CAN2EXTDGV
                // and CAN2EXTFrame.
                if (this.dgvEXTCANID_P2.InvokeRequired)
                {
                    SetCANEXTDGVInitializeCallback d = new SetCANEXTDGVInitializeCallback(SetCANEXTDGV_Initialize);
                    this.Invoke(d, new object[] { CANPort });
                }
                else
                {
                    // Step 1
                    dgvEXTCANID_P2.Columns.Clear();
                    CAN2EXTDGV_RowNo = 0;

                    // Step 2
                    dgvEXTCANID_P2.ColumnCount = 3;
                    // step 2.1
                    dgvEXTCANID_P2.Columns[0].Name = "No";
                    dgvEXTCANID_P2.Columns[0].HeaderText = "No";
                    dgvEXTCANID_P2.Columns[1].Name = "From-CAN ID(hex)";
                    dgvEXTCANID_P2.Columns[1].HeaderText = "From-CAN ID(hex)";
                    dgvEXTCANID_P2.Columns[2].Name = "To-CAN ID(hex)";
                    dgvEXTCANID_P2.Columns[2].HeaderText = "To-CAN ID(hex)";

                    // Step 2.5
                    for (int i = 0; i < 3; i++)
                    {
                        dgvEXTCANID_P2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    dgvEXTCANID_P2.Refresh();

                    // Step 3
                    SetCANEXTGrid_DataSource(2, null);

                    DataTable_CAN2EXTDGV = new DataTable();
                    DataTable_CAN2EXTDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN2EXTDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    DataTable_CAN2EXTDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    DataTable_CAN2EXTDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));

                    for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                    {
                        CAN2EXTFrame[i] = new CANFilterListFrame();

                    }

                }

            }
            else
            {
                // Any other port value returns with nothing changed.
                return;
            }
        }

        // Set CAN standard filter ID datagridview, reset grid's datasource as datasource
        // Input:
        //      1)CANPort:  CAN communication port. 1:CAN port 1, 2:CAN port 2.
        //      2)DataSource: datsource from DataTable.
        // Return
        //      none
        private void SetCANSTDGrid_DataSource(byte CANPort, Object DataSource)
        {
            // Binding and column formatting happen together in this method, because binding a
            // table can generate new columns that need the same read-only and fixed-width
            // settings.
            if (CANPort == 1)
            {
                if (dgvSTDCANID_P1.InvokeRequired)
                {
                    SetCANSTDDGVDataSourceCallback d = new SetCANSTDDGVDataSourceCallback(SetCANSTDGrid_DataSource);
                    this.Invoke(d, new object[] { CANPort, DataSource });
                }
                else
                {
                    // A null source unbinds the grid, which is how both Initialize methods call
                    // this method.
                    dgvSTDCANID_P1.DataSource = DataSource;
                    // With control, column and row auto-sizing turned off, the fixed widths set in
                    // the loop below are not recomputed.
                    dgvSTDCANID_P1.AutoSize = false;
                    dgvSTDCANID_P1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvSTDCANID_P1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    for (int i = 0; i < dgvSTDCANID_P1.Columns.Count; i++)
                    {
                        // Every column becomes read-only, unsortable and fixed in width, so cells
                        // cannot be edited, sorted or resized in the grid itself.
                        dgvSTDCANID_P1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgvSTDCANID_P1.Columns[i].Resizable = DataGridViewTriState.False;
                        dgvSTDCANID_P1.Columns[i].ReadOnly = true;
                        // Widths are chosen by column Name: "No" gets 45 and each hex column 145,
                        // so the three columns span 45+145+145 = 335 pixels besides the row
                        // header. Any other name, such as a bound column named "From CAN ID(hex)"
                        // with spaces, falls to default and keeps its width.
                        switch (dgvSTDCANID_P1.Columns[i].Name)
                        {
                            case "No":
                                dgvSTDCANID_P1.Columns[i].MinimumWidth = 45;
                                dgvSTDCANID_P1.Columns[i].FillWeight = 45;
                                dgvSTDCANID_P1.Columns[i].Width = 45;
                                break;
                            case "From-CAN ID(hex)":
                                dgvSTDCANID_P1.Columns[i].MinimumWidth = 145;
                                dgvSTDCANID_P1.Columns[i].FillWeight = 145;
                                dgvSTDCANID_P1.Columns[i].Width = 145;
                                break;
                            case "To-CAN ID(hex)":
                                dgvSTDCANID_P1.Columns[i].MinimumWidth = 145;
                                dgvSTDCANID_P1.Columns[i].FillWeight = 145;
                                dgvSTDCANID_P1.Columns[i].Width = 145;
                                break;
                            default:
                                break;
                        }

                    }

                    dgvSTDCANID_P1.Refresh();

                }

            }
            else if (CANPort == 2)
            {
                // Port 2 receives identical settings on dgvSTDCANID_P2.
                if (dgvSTDCANID_P2.InvokeRequired)
                {
                    SetCANSTDDGVDataSourceCallback d = new SetCANSTDDGVDataSourceCallback(SetCANSTDGrid_DataSource);
                    this.Invoke(d, new object[] { CANPort, DataSource });
                }
                else
                {
                    dgvSTDCANID_P2.DataSource = DataSource;
                    dgvSTDCANID_P2.AutoSize = false;
                    dgvSTDCANID_P2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvSTDCANID_P2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    for (int i = 0; i < dgvSTDCANID_P2.Columns.Count; i++)
                    {
                        dgvSTDCANID_P2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgvSTDCANID_P2.Columns[i].Resizable = DataGridViewTriState.False;
                        dgvSTDCANID_P2.Columns[i].ReadOnly = true;
                        switch (dgvSTDCANID_P2.Columns[i].Name)
                        {
                            case "No":
                                dgvSTDCANID_P2.Columns[i].MinimumWidth = 45;
                                dgvSTDCANID_P2.Columns[i].FillWeight = 45;
                                dgvSTDCANID_P2.Columns[i].Width = 45;
                                break;
                            case "From-CAN ID(hex)":
                                dgvSTDCANID_P2.Columns[i].MinimumWidth = 145;
                                dgvSTDCANID_P2.Columns[i].FillWeight = 145;
                                dgvSTDCANID_P2.Columns[i].Width = 145;
                                break;
                            case "To-CAN ID(hex)":
                                dgvSTDCANID_P2.Columns[i].MinimumWidth = 145;
                                dgvSTDCANID_P2.Columns[i].FillWeight = 145;
                                dgvSTDCANID_P2.Columns[i].Width = 145;
                                break;
                            default:
                                break;
                        }

                    }

                    dgvSTDCANID_P2.Refresh();
                }
            }
            else
            {
                // Ports other than 1 and 2 leave both grids as they were.
                return;
            }


        }

        // Set CAN extension filter ID datagridview, reset grid's datasource as datasource
        // Input:
        //      1)CANPort:  CAN communication port. 1:CAN port 1, 2:CAN port 2.
        //      2)DataSource: datsource from DataTable.
        // Return
        //      none
        private void SetCANEXTGrid_DataSource(byte CANPort, Object DataSource)
        {
            // Same binding and formatting as SetCANSTDGrid_DataSource, applied to the extended-ID
            // grids.
            if (CANPort == 1)
            {
                if (dgvEXTCANID_P1.InvokeRequired)
                {
                    SetCANEXTDGVDataSourceCallback d = new SetCANEXTDGVDataSourceCallback(SetCANEXTGrid_DataSource);
                    this.Invoke(d, new object[] { CANPort, DataSource });
                }
                else
                {
                    dgvEXTCANID_P1.DataSource = DataSource;
                    dgvEXTCANID_P1.AutoSize = false;
                    dgvEXTCANID_P1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvEXTCANID_P1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    for (int i = 0; i < dgvEXTCANID_P1.Columns.Count; i++)
                    {
                        dgvEXTCANID_P1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgvEXTCANID_P1.Columns[i].Resizable = DataGridViewTriState.False;
                        dgvEXTCANID_P1.Columns[i].ReadOnly = true;
                        // Extended grids use the same three column names, so the same 45/145/145
                        // width split applies to them.
                        switch (dgvEXTCANID_P1.Columns[i].Name)
                        {
                            case "No":
                                dgvEXTCANID_P1.Columns[i].MinimumWidth = 45;
                                dgvEXTCANID_P1.Columns[i].FillWeight = 45;
                                dgvEXTCANID_P1.Columns[i].Width = 45;
                                break;
                            case "From-CAN ID(hex)":
                                dgvEXTCANID_P1.Columns[i].MinimumWidth = 145;
                                dgvEXTCANID_P1.Columns[i].FillWeight = 145;
                                dgvEXTCANID_P1.Columns[i].Width = 145;
                                break;
                            case "To-CAN ID(hex)":
                                dgvEXTCANID_P1.Columns[i].MinimumWidth = 145;
                                dgvEXTCANID_P1.Columns[i].FillWeight = 145;
                                dgvEXTCANID_P1.Columns[i].Width = 145;
                                break;
                            default:

                                break;
                        }

                    }

                    dgvEXTCANID_P1.Refresh();


                }

            }
            else if (CANPort == 2)
            {
                // Port 2 counterpart on dgvEXTCANID_P2.
                if (dgvEXTCANID_P2.InvokeRequired)
                {
                    SetCANEXTDGVDataSourceCallback d = new SetCANEXTDGVDataSourceCallback(SetCANEXTGrid_DataSource);
                    this.Invoke(d, new object[] { CANPort, DataSource });
                }
                else
                {
                    dgvEXTCANID_P2.DataSource = DataSource;
                    dgvEXTCANID_P2.AutoSize = false;
                    dgvEXTCANID_P2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    dgvEXTCANID_P2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    for (int i = 0; i < dgvEXTCANID_P2.Columns.Count; i++)
                    {
                        dgvEXTCANID_P2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgvEXTCANID_P2.Columns[i].Resizable = DataGridViewTriState.False;
                        dgvEXTCANID_P2.Columns[i].ReadOnly = true;
                        switch (dgvEXTCANID_P2.Columns[i].Name)
                        {
                            case "No":
                                dgvEXTCANID_P2.Columns[i].MinimumWidth = 45;
                                dgvEXTCANID_P2.Columns[i].FillWeight = 45;
                                dgvEXTCANID_P2.Columns[i].Width = 45;
                                break;
                            case "From-CAN ID(hex)":
                                dgvEXTCANID_P2.Columns[i].MinimumWidth = 145;
                                dgvEXTCANID_P2.Columns[i].FillWeight = 145;
                                dgvEXTCANID_P2.Columns[i].Width = 145;
                                break;
                            case "To-CAN ID(hex)":
                                dgvEXTCANID_P2.Columns[i].MinimumWidth = 145;
                                dgvEXTCANID_P2.Columns[i].FillWeight = 145;
                                dgvEXTCANID_P2.Columns[i].Width = 145;
                                break;
                            default:

                                break;
                        }

                    }

                    dgvEXTCANID_P2.Refresh();
                }
            }
            else
            {
                // Any other port value returns without changes.
                return;
            }


        }


        #endregion

        #region Events
        private void frmModuleConfig_Load(object sender, EventArgs e)
        {
            // Holds the last device return code; 0 counts as success in the checks below.
            int nRet = 0;

            XmlDocument myXmlDocument = new XmlDocument();

            //Open XML file
            string RootPath = App.app.Path + "Language.xml";
            // The path is joined by plain concatenation, so App.app.Path must already end with a
            // directory separator. Load has no try, so a missing file or missing Language_Init
            // element throws out of this handler.
            myXmlDocument.Load(RootPath);

            // The text of Language_Init names the language element that ChangeLanguage looks up
            // under each control's entry.
            ChangeLanguage(myXmlDocument.DocumentElement["Language_Init"].InnerText);

            // The form has to be shown with a mainForm as Owner; otherwise the cast fails or Owner
            // is null and Load throws. Every later device call in this form uses this ID.
            CANFD_DEVID = ((mainForm)Owner).CANFD_DEVID;


            // Initialize Reject remote frame related GUI
            // Initialize CAN available standard filter ID datagridview

            SetCANSTDDGV_Initialize(1);

            // Initialize CAN avilable extension filter ID datagridview
            SetCANEXTDGV_Initialize(1);


            #region Initialize tab page P1 Data grid view

            // Initialize tab page Data grid view Standard CAN ID filter tab page 

            dgvSTDCANID_P1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            // GraphicsUnit.Pixel makes 12 and 11 pixel heights rather than point sizes; headers
            // are 12 and cells 11.
            dgvSTDCANID_P1.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);

            dgvSTDCANID_P1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);

            dgvSTDCANID_P1.DefaultCellStyle.ForeColor = Color.Black;

            dgvSTDCANID_P1.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);



            // Centered cells and locked header sizes; the same styling is repeated for the
            // extended grid and for both port 2 grids.
            dgvSTDCANID_P1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvSTDCANID_P1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvSTDCANID_P1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dgvEXTCANID_P1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            dgvEXTCANID_P1.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);

            dgvEXTCANID_P1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);


            dgvEXTCANID_P1.DefaultCellStyle.ForeColor = Color.Black;

            dgvEXTCANID_P1.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);


            dgvEXTCANID_P1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvEXTCANID_P1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvEXTCANID_P1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Get global reject remote frame settings and filter list sizes from device.
            nRet = CAN_FD.CANFD_GetCANGlobalFilter(CANFD_DEVID, 1, ref CAN1RejectRFS, ref CAN1RejectRFE, ref CAN1STDFIDListSize, ref CAN1EXTFIDListSize);

            // Only a zero return changes the UI, and only toward checked: a flag of 1 checks its
            // box, while any other value leaves the box in its designer state. This handler stores
            // the two list sizes in fields without displaying them.
            if (nRet == 0)
            {
                if (CAN1RejectRFS == 1)
                {
                    chkRejectSTD_P1.Checked = true;
                }

                if (CAN1RejectRFE == 1)
                {
                    chkRejectEXT_P1.Checked = true;
                }


            }



            #endregion


            #region Initialize tab page P2 Data grid view
            // Initialize CAN avilable standard filter ID datagridview
            SetCANSTDDGV_Initialize(2);

            // Initialize CAN avilable extension filter ID datagridview
            SetCANEXTDGV_Initialize(2);


            // Initialize tab page Data grid view Standard CAN ID filter tab page 

            dgvSTDCANID_P2.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            dgvSTDCANID_P2.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);

            dgvSTDCANID_P2.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            // Port 2 standard grid styling matches port 1's; only the order of the statements
            // differs.
            dgvSTDCANID_P2.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dgvSTDCANID_P2.DefaultCellStyle.ForeColor = Color.Black;

            dgvSTDCANID_P2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvSTDCANID_P2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvSTDCANID_P2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dgvEXTCANID_P2.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            dgvEXTCANID_P2.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);

            dgvEXTCANID_P2.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);


            dgvEXTCANID_P2.DefaultCellStyle.ForeColor = Color.Black;

            dgvEXTCANID_P2.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);

            dgvEXTCANID_P2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvEXTCANID_P2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvEXTCANID_P2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Get global reject remote frame settings and filter list sizes from device.
            nRet = CAN_FD.CANFD_GetCANGlobalFilter(CANFD_DEVID, 2, ref CAN2RejectRFS, ref CAN2RejectRFE, ref CAN2STDFIDListSize, ref CAN2EXTFIDListSize);
            // Same rule as port 1: only success with a flag of 1 checks a box.
            if (nRet == 0)
            {
                if (CAN2RejectRFS == 1)
                {
                    chkRejectSTD_P2.Checked = true;
                }

                if (CAN2RejectRFE == 1)
                {
                    chkRejectEXT_P2.Checked = true;
                }


            }
            #endregion


            // Initialize combo box
            cboConfigOption.SelectedIndex = 0;


            // cboConfigOption.SelectedIndex = 0 above selects the first option and requires the
            // combo to hold at least one item; the response list starts empty each time the form
            // loads.
            lstResponse.Items.Clear();
        }



        /// <summary>
        /// Turns the two port 1 checkboxes into 0/1 flags, the encoding Load reads back, and writes
        /// both to the device in one call.
        /// </summary>
        private void btnSetRejectRTR_P1_Click(object sender, EventArgs e)
        {
            int nRet = 0;


            // The button stays disabled while the synchronous device call runs and is re-enabled
            // afterwards, whether or not the call succeeded.
            btnSetRejectRTR_P1.Enabled = false;

            if (chkRejectSTD_P1.Checked)
            {
                CAN1RejectRFS = 1;
            }
            else
            {
                CAN1RejectRFS = 0;
            }

            if (chkRejectEXT_P1.Checked)
            {
                CAN1RejectRFE = 1;
            }
            else
            {
                CAN1RejectRFE = 0;
            }

            // Both flags are sent even if only one box changed; the fields keep the new values
            // even when the call fails.
            nRet = CAN_FD.CANFD_SetCANGlobalFilter(CANFD_DEVID, 1, CAN1RejectRFS, CAN1RejectRFE);
            if (nRet != 0)
            {
                // A nonzero code is shown in hex, so nRet = 26 appears as iRet=0x1A; the message
                // box waits for the user before the button is re-enabled.
                MessageBox.Show(string.Format("CANFD_SetCANGolbalFilter Port1 error, iRet=0x{0:X}", nRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            btnSetRejectRTR_P1.Enabled = true;
        }

        /// <summary>
        /// Port 2 counterpart, using the CAN2 flag fields and port number 2.
        /// </summary>
        private void btnSetRejectRTR_P2_Click(object sender, EventArgs e)
        {
            int nRet = 0;

            btnSetRejectRTR_P2.Enabled = false;

            if (chkRejectSTD_P2.Checked)
            {
                CAN2RejectRFS = 1;
            }
            else
            {
                CAN2RejectRFS = 0;
            }

            if (chkRejectEXT_P2.Checked)
            {
                CAN2RejectRFE = 1;
            }
            else
            {
                CAN2RejectRFE = 0;
            }

            nRet = CAN_FD.CANFD_SetCANGlobalFilter(CANFD_DEVID, 2, CAN2RejectRFS, CAN2RejectRFE);
            if (nRet != 0)
            {
                MessageBox.Show(string.Format("CANFD_SetCANGolbalFilter Port2 error, iRet=0x{0:X}", nRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            btnSetRejectRTR_P2.Enabled = true;
        }



        // Limit input characters to be hex value. Port1 STD filter
        private void txtStartSTDID_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: typing 'g' or a space is dropped, while 'c' goes through and TextChanged
            // then turns it into 'C'.
            char currChar = e.KeyChar;

            // Only 0-9, a-f, A-F and backspace get through. Setting Handled to true drops any
            // other character before it reaches the text box. Upper-casing happens in
            // TextChanged rather than here.
            if (!((currChar >= '0' && currChar <= '9') || currChar == '\b' ||
                (currChar >= 'a' && currChar <= 'f') || (currChar >= 'A' && currChar <= 'F')
                ))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Upper-cases the whole text on each change, so lowercase hex such as "7ff" is shown as
        /// "7FF".
        /// </summary>
        private void txtStartSTDID_P1_TextChanged(object sender, EventArgs e)
        {
            txtStartSTDID_P1.Text = txtStartSTDID_P1.Text.ToUpper();
            // Assigning Text moves the caret back to the start, so it is put at the end to let
            // typing continue left to right.
            txtStartSTDID_P1.SelectionStart = txtStartSTDID_P1.Text.Length;
        }

        /// <summary>
        /// Same upper-casing and caret handling for the end-ID box of the port 1 standard range.
        /// </summary>
        private void txtEndSTDID_P1_TextChanged(object sender, EventArgs e)
        {
            txtEndSTDID_P1.Text = txtEndSTDID_P1.Text.ToUpper();
            txtEndSTDID_P1.SelectionStart = txtEndSTDID_P1.Text.Length;
        }










        #endregion


        /// <summary>
        /// Sets each listed control's Text from Language.xml at root/&lt;control
        /// Name&gt;/&lt;strLanguage&gt;, so each XML entry has to be named exactly like the
        /// control's Name property. The file is loaded again here, apart from the copy read in
        /// Load.
        /// </summary>
        private void ChangeLanguage(string strLanguage)
        {
            // Only controls in this array get translated; adding a control means adding it here
            // and adding a matching element to Language.xml.
            System.Windows.Forms.Control[] ctlList = {
           grpFilterSetting_P1,grpFilterSetting_P2,          
           grpRejRF_P1,grpRejRF_P2,
           chkRejectSTD_P1,chkRejectSTD_P2,
           chkRejectEXT_P1,chkRejectEXT_P2,btnSetRejectRTR_P1,btnSetRejectRTR_P2,
           grpAccStdCANID_P1,grpAccExtCANID_P1,
           grpAccStdCANID_P2,grpAccExtCANID_P2,
           lblStdIDFrom_P1,lblStdIDTo_P1,lblExtIDFrom_P1,lblExtIDTo_P1,
           lblStdIDFrom_P2,lblStdIDTo_P2,lblExtIDFrom_P2,lblExtIDTo_P2,
           btnAddSTDID_P1,btnAddEXTID_P1,btnAddSTDID_P2,btnAddEXTID_P2,
           btnSaveFile_P1,btnSaveFile_P2,btnLoadFile_P1,btnLoadFile_P2,
           btnDelRow_P1,btnDelRow_P2,btnClearTable_P1,btnClearTable_P2,
           btnReInitCAN_P1,btnReInitCAN_P2,grpConfOption,lblCommand,lblResponse,btnSend};
            XmlDocument myXmlDocument = new XmlDocument();
            string RootPath = App.app.Path + "Language.xml";
            myXmlDocument.Load(RootPath);
            // The try wraps the whole loop, so the first control whose element or language child
            // is missing throws on InnerText, the empty catch swallows that, and every control
            // after it in the array keeps its current text. The file Load just above sits outside
            // the try and can still throw.
            try
            {
                for (int i = 0; i < ctlList.Length; i++)
                {
                    ctlList[i].Text = myXmlDocument.DocumentElement[ctlList[i].Name.ToString()][strLanguage].InnerText;
                }
            }
            catch (Exception)
            { }
        }


    }
}
