/*
 * Handles the module configuration form's buttons. It loads standard and extended CAN ID filter
 * ranges from an INI file into frame arrays, backing DataTables and grids. It also runs the query
 * or reset chosen in cboConfigOption and reinitializes a CAN port, all through CAN_FD calls keyed
 * by CANFD_DEVID. Each CAN_FD call is treated as successful only when it returns 0; other codes
 * are shown in hex. The CAN port for status and traffic queries comes from whichever filter tab is
 * selected.
 */
using System;


using System.Windows.Forms;
using CAN_FD_Net;

using System.Data.SqlClient;

namespace I_7565_FD_Utility
{
	public partial class frmModuleConfig : System.Windows.Forms.Form
	{
        /// <summary>
        /// Expected layout: [FileName] Name, [STDListNum] STDListNum as a count, then
        /// [STDFilterCID_0], [STDFilterCID_1], ... each with CID1 and CID2. The extended list
        /// follows the same pattern with the EXT prefix.
        /// </summary>
        private void btnLoadFile_P2_Click(object sender, System.EventArgs e)
        {
            string section, key, strVal1, strVal2;
            UInt32 ListNum = 0;

            System.Windows.Forms.OpenFileDialog dlgFile = new System.Windows.Forms.OpenFileDialog();

            dlgFile.InitialDirectory = App.app.Path;
            dlgFile.FileName = "can_id_filter";
            dlgFile.Filter = "CAN ID Filter Files (*.ini)|*.ini";
            // Cancelling the dialog leaves the current lists untouched.
            if (dlgFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fname = dlgFile.FileName;
                if (!System.IO.File.Exists(fname))
                {
                    dlgFile = null;
                    return;
                }

                IniFiles inif = new IniFiles(fname);
                try
                {
                    section = "FileName";
                    key = "Name";
                    // A null default makes a missing Name compare unequal, so such a file is
                    // rejected.
                    strVal1 = inif.ReadString(section, key, null);
                    if (strVal1 != (Global.DeviceName + "_CANID_Filter"))
                    {
                        // Thrown before anything is cleared, so a wrong file keeps the current
                        // filters.
                        throw new Exception(String.Format("Illegal can id filter file"));
                    }
                    else
                    {
                        dgvSTDCANID_P2.Rows.Clear();
                        DataTable_CAN2STDDGV.Rows.Clear();
                        // Every slot up to the supported maximum gets a fresh default frame, so
                        // ranges from an earlier load do not remain.
                        for (int idx = 0; idx < DGVListSTDSuppMaxRowCount; idx++)
                        {
                            CAN2STDFrame[idx] = new CANFilterListFrame();
                        }
                        CAN2STDDGV_RowNo = 0;
                        // -1 means no row is selected.
                        CAN2STDDGV_SelectedRowNo = -1;

                        ListNum = 0;
                        section = "STDListNum";
                        key = "STDListNum";
                        strVal1 = inif.ReadString(section, key, null);
                        if (strVal1 != null)
                            ListNum =  Convert.ToUInt16(strVal1);
                        // n walks the file's entry numbers; i counts only the entries actually
                        // added.
                        for (int i = 0, n = 0; n < ListNum; n++)
                        {
                            section = "STDFilterCID_" + Convert.ToString(n);
                            key = "CID1";
                            strVal1 = inif.ReadString(section, key, null);
                            key = "CID2";
                            strVal2 = inif.ReadString(section, key, null);
                            // An entry missing either bound is skipped. The rows that are added
                            // stay numbered 0, 1, 2, ... (i) with no gap, and the count follows
                            // each added row.
                            if ((strVal1 != null) && (strVal2 != null))
                            {
                                // CID values are read as decimal text and keep all their bits in
                                // the numeric fields.
                                CAN2STDFrame[i].CANID_Start = Convert.ToUInt32(strVal1);
                                CAN2STDFrame[i].CANID_End = Convert.ToUInt32(strVal2);
                                // Only the low 11 bits are shown, as three uppercase hex digits:
                                // 291 becomes "123", and 2048 becomes "000".
                                CAN2STDFrame[i].str_canid_start = Convert.ToString(CAN2STDFrame[i].CANID_Start & 0x7FF, 16).ToUpper().PadLeft(3, '0');
                                CAN2STDFrame[i].str_canid_end = Convert.ToString(CAN2STDFrame[i].CANID_End & 0x7FF, 16).ToUpper().PadLeft(3, '0');
                                // The table row keeps both text and numbers; the grid row below
                                // shows the index and text only.
                                this.DataTable_CAN2STDDGV.Rows.Add(new Object[]
                                {
                                    CAN2STDFrame[i].str_canid_start,
                                    CAN2STDFrame[i].str_canid_end,
                                    CAN2STDFrame[i].CANID_Start,
                                    CAN2STDFrame[i].CANID_End
                                });
                                this.dgvSTDCANID_P2.Rows.Add(new Object[]
                                {
                                    i,
                                    CAN2STDFrame[i].str_canid_start,
                                    CAN2STDFrame[i].str_canid_end
                                });
                                // Pre-increment makes the stored count equal the number of rows
                                // added, so after the third row it is 3.
                                CAN2STDDGV_RowNo = (uint)++i;
                            }
                        }

                        // Repeats the same steps for the extended-ID list with its own arrays,
                        // grid and counters.
                        dgvEXTCANID_P2.Rows.Clear();
                        DataTable_CAN2EXTDGV.Rows.Clear();
                        for (int idx = 0; idx < DGVListEXTSuppMaxRowCount; idx++)
                        {
                            CAN2EXTFrame[idx] = new CANFilterListFrame();
                        }
                        CAN2EXTDGV_RowNo = 0;
                        CAN2EXTDGV_SelectedRowNo = -1;

                        ListNum = 0;
                        section = "EXTListNum";
                        key = "EXTListNum";
                        strVal1 = inif.ReadString(section, key, null);
                        if (strVal1 != null)
                            ListNum = Convert.ToUInt16(strVal1);
                        for (int i = 0, n = 0; n < ListNum; n++)
                        {
                            section = "EXTFilterCID_" + Convert.ToString(n);
                            key = "CID1";
                            strVal1 = inif.ReadString(section, key, null);
                            key = "CID2";
                            strVal2 = inif.ReadString(section, key, null);
                            if ((strVal1 != null) && (strVal2 != null))
                            {
                                CAN2EXTFrame[i].CANID_Start = Convert.ToUInt32(strVal1);
                                CAN2EXTFrame[i].CANID_End = Convert.ToUInt32(strVal2);
                                // Extended IDs keep the low 29 bits and use eight hex digits: 4660
                                // becomes "00001234".
                                CAN2EXTFrame[i].str_canid_start = Convert.ToString(CAN2EXTFrame[i].CANID_Start & 0x1FFFFFFF, 16).ToUpper().PadLeft(8, '0');
                                CAN2EXTFrame[i].str_canid_end = Convert.ToString(CAN2EXTFrame[i].CANID_End & 0x1FFFFFFF, 16).ToUpper().PadLeft(8, '0');
                                this.DataTable_CAN2EXTDGV.Rows.Add(new Object[]
                                {
                                    CAN2EXTFrame[i].str_canid_start,
                                    CAN2EXTFrame[i].str_canid_end,
                                    CAN2EXTFrame[i].CANID_Start,
                                    CAN2EXTFrame[i].CANID_End
                                });
                                this.dgvEXTCANID_P2.Rows.Add(new Object[]
                                {
                                    i,
                                    CAN2EXTFrame[i].str_canid_start,
                                    CAN2EXTFrame[i].str_canid_end
                                });
                                CAN2EXTDGV_RowNo = (uint)++i;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reports the rejected file name, parse errors and any other exception from
                    // the load.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    inif = null;
                }
            }
        }

        public delegate void AddCANEXTDGVRowsCallback(byte CANPort, Object[] rowdata);
        public delegate void AddCANSTDDGVRowsCallback(byte CANPort, Object[] rowdata);
        
        private void btnSend_Click(object sender, System.EventArgs e)
		{
            int iRet = 0;
            ushort fwVal = 0;
            string strtmp = "";

            UInt32 CAN_STA = 0, REC = 0, BUF_STA = 0;

            // Disabled while the chosen command runs and enabled again at the end of this method.
            btnSend.Enabled = false;
            lstResponse.Items.Clear();

            // Index 0 reads firmware, 1 reads bus status, 2 reads receive traffic and 3 resets the
            // module; any other index does nothing.
            switch (cboConfigOption.SelectedIndex)
            {
                case 0: // Get FW Version
                    iRet = CAN_FD.CANFD_GetFwVer(CANFD_DEVID, ref fwVal);
                    if (iRet == 0)
                    {
                        // The version is packed as major*100 + minor, so 105 is shown as "v1.05".
                        strtmp = String.Format("Module FW Ver = v{0}.{1:00}", fwVal / 100, fwVal % 100);
                    }
                    else
                    {
                        strtmp = String.Format("Get FW error, iRet=0x{0:X}", iRet);
                    }
                    lstResponse.Items.Add(strtmp);
                    break;
                case 1: // CAN Bus Status
                         // If neither tabPage1 nor tabPage2 is selected, no port is queried and
                         // the response list stays empty.
                         if (tabCtl_CANPortFilter.SelectedTab == tabCtl_CANPortFilter.TabPages["tabPage1"])
                         {
                             // Port 1 fills three values: bus status, error counter and buffer
                             // status, each printed as eight hex digits.
                             iRet = CAN_FD.CANFD_GetCANStatus(CANFD_DEVID, 1, ref CAN_STA, ref REC, ref BUF_STA);
                             if (iRet == 0)
                             {
                                 strtmp = String.Format("CAN1 Status = 0x{0:X8}", CAN_STA);
                                 lstResponse.Items.Add(strtmp);
                                 strtmp = String.Format("CAN1 Error Counter = 0x{0:X8}", REC);
                                 lstResponse.Items.Add(strtmp);
                                 strtmp = String.Format("CAN1 Buffer Status = 0x{0:X8}", BUF_STA);
                                 lstResponse.Items.Add(strtmp);
                             }
                             else
                             {
                                 strtmp = String.Format("Get CAN1 Status error, iRet=0x{0:X}", iRet);
                                 lstResponse.Items.Add(strtmp);
                             }
                         }
                         else if (tabCtl_CANPortFilter.SelectedTab == tabCtl_CANPortFilter.TabPages["tabPage2"])
                         {
                             iRet = CAN_FD.CANFD_GetCANStatus(CANFD_DEVID, 2, ref CAN_STA, ref REC, ref BUF_STA);
                             if (iRet == 0)
                             {
                                 strtmp = String.Format("CAN2 Status = 0x{0:X8}", CAN_STA);
                                 lstResponse.Items.Add(strtmp);
                                 strtmp = String.Format("CAN2 Error Counter = 0x{0:X8}", REC);
                                 lstResponse.Items.Add(strtmp);
                                 strtmp = String.Format("CAN2 Buffer Status = 0x{0:X8}", BUF_STA);
                                 lstResponse.Items.Add(strtmp);
                             }
                             else
                             {
                                 strtmp = String.Format("Get CAN2 Status error, iRet=0x{0:X}", iRet);
                                 lstResponse.Items.Add(strtmp);
                             }
                         }
                         break;
                case 2: // CAN Bus Traffic
                         if (tabCtl_CANPortFilter.SelectedTab == tabCtl_CANPortFilter.TabPages["tabPage1"])
                         {
                             // fwVal is reused here to receive the frame count per second.
                             iRet = CAN_FD.CANFD_GetCANRxFramePerSec(CANFD_DEVID, 1, ref fwVal);
                             if (iRet == 0)
                             {
                                 strtmp = String.Format("CAN1 Rx FPS = {0}", fwVal);
                                 lstResponse.Items.Add(strtmp);
                             }
                             else
                             {
                                 strtmp = String.Format("Get CAN1 Rx FPS error, iRet=0x{0:X}", iRet);
                                 lstResponse.Items.Add(strtmp);
                             }
                         }
                         else if (tabCtl_CANPortFilter.SelectedTab == tabCtl_CANPortFilter.TabPages["tabPage2"])
                         {
                             iRet = CAN_FD.CANFD_GetCANRxFramePerSec(CANFD_DEVID, 2, ref fwVal);
                             if (iRet == 0)
                             {
                                 strtmp = String.Format("CAN2 Rx FPS = {0}", fwVal);
                                 lstResponse.Items.Add(strtmp);
                             }
                             else
                             {
                                 strtmp = String.Format("Get CAN2 Rx FPS error, iRet=0x{0:X}", iRet);
                                 lstResponse.Items.Add(strtmp);
                             }
                         }
                         break;
                case 3: // Reset module
                         // After a successful reset, the code waits 500 ms before it closes the
                         // device handle.
                         iRet = CAN_FD.CANFD_ResetModule(CANFD_DEVID);
                         if (iRet == 0)
                         {
                             System.Threading.Thread.Sleep(500);
                             iRet = CAN_FD.CANFD_CloseDevice(CANFD_DEVID);
                             // The owner's disconnect handler runs only if closing succeeds. The
                             // Owner must be a mainForm, or the cast throws.
                             if (iRet == 0)
                             {
                                 ((mainForm)this.Owner).tspDisconnect_Click(null, null);
                             }
                         }
                         break;
            }

            btnSend.Enabled = true;
        }

        private void btnReInitCAN_P1_Click(object sender, System.EventArgs e)
        {
            // Reinitializes port 1; success is silent and only a nonzero code is reported.
            int iRet = CAN_FD.CANFD_SetCANReInitialize(CANFD_DEVID, 1);

            if (iRet != 0)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("Re-Initialize CAN1 error. iRet=0x{0:X}", iRet), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReInitCAN_P2_Click(object sender, System.EventArgs e)
        {
            // Same as the port 1 handler, but for port 2.
            int iRet = CAN_FD.CANFD_SetCANReInitialize(CANFD_DEVID, 2);

            if (iRet != 0)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("Re-Initialize CAN2 error. iRet=0x{0:X}", iRet), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
	}
}
