/*
 * Scans for modules and lists them when the dialog loads. On Connect it opens the chosen module
 * and sets the operating mode and baud rates of port 1 and then port 2 from the dialog's controls.
 * Only after both ports are set does it copy the handle and every setting into the owning main
 * form and close with OK. If any step fails, the error is shown, the device is closed and the
 * dialog stays open.
 */
using System;
using System.Windows.Forms;
using CAN_FD_Net;

namespace I_7565_FD_Utility
{
    public partial class frmConnect : Form
    {
        /// <summary>
        /// Filled in Load in the same order as the items in cboDevice, so a combo box index selects
        /// the matching PID and serial.
        /// </summary>
        private UInt16[] DevicePID = new UInt16[0];  //--掃描到的模組 Product ID
        private UInt32[] DeviceBID = new UInt32[0];  //--掃描到的模組 Serial number (Board ID)

        public frmConnect()
        {
            InitializeComponent();

            // Defaults: CAN FD, 500 kbps arbitration and 2 Mbps data phase on both ports.
            cboBusMode_P1.SelectedIndex = 1;
            cboBusMode_P2.SelectedIndex = 1;
            // These strings must match the designer's item text exactly, because Connect parses
            // the combo box Text back into a number.
            cboArbitrationBR_P1.SelectedItem = "500000";
            cboArbitrationBR_P2.SelectedItem = "500000";
            cboDataPhaseBR_P1.SelectedItem = "2000000";
            cboDataPhaseBR_P2.SelectedItem = "2000000";
        }

        //--掃描並列出模組
        private void frmConnect_Load(object sender, EventArgs e)
        {
            // A count of zero or less leaves the arrays empty and disables the module picker.
            Int32 iCount = CAN_FD.CANFD_ScanDevice();

            cboDevice.Items.Clear();
            if (iCount > 0)
            {
                DevicePID = new UInt16[iCount];
                DeviceBID = new UInt32[iCount];
                CAN_FD.CANFD_ListDevice(DevicePID, DeviceBID);

                for (int i = 0; i < iCount; i++)
                    cboDevice.Items.Add(String.Format("PID: 0x{0:X4}  SN: {1}", DevicePID[i], DeviceBID[i]));

                // Selecting the first module means Connect always has a valid index once any
                // module is listed.
                cboDevice.SelectedIndex = 0;
                lblStatus.Text = String.Format("{0} module(s) found.", iCount);
            }
            else
            {
                // With no items, SelectedIndex stays -1, and btnConnect_Click checks for that.
                cboDevice.Enabled = false;
                lblStatus.Text = "No module found.";
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // -1 means the scan found nothing, so there is no device to open.
            if (cboDevice.SelectedIndex < 0)
            {
                MessageBox.Show("No module found.", "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            UInt16 wDevID;
            int idx = cboDevice.SelectedIndex;
            // Opens the module by the PID and serial of the selected row and returns its handle in
            // wDevID.
            Int32 iRet = CAN_FD.CANFD_OpenDevice(out wDevID, DevicePID[idx], DeviceBID[idx]);
            if (iRet != 0)
            {
                ShowError("CANFD_OpenDevice", iRet);
                return;
            }

            // On any port failure the device is closed again and the dialog stays open.
            if (!SetPort(wDevID, 1, chkEnable_P1, cboBusMode_P1, chkNonISO_P1, cboArbitrationBR_P1, cboDataPhaseBR_P1) ||
                !SetPort(wDevID, 2, chkEnable_P2, cboBusMode_P2, chkNonISO_P2, cboArbitrationBR_P2, cboDataPhaseBR_P2))
            {
                // Port 2 is configured only if port 1 succeeded, because the || operator stops at
                // the first false result.
                CAN_FD.CANFD_CloseDevice(wDevID);
                return;
            }

            // The cast throws if Owner is not a mainForm, and a null Owner fails on the next line.
            mainForm frmMain = (mainForm)Owner;
            frmMain.CANFD_DEVID = wDevID;
            frmMain.PortEnable_P1 = chkEnable_P1.Checked;
            frmMain.PortEnable_P2 = chkEnable_P2.Checked;
            frmMain.BusMonitoringMode_P1 = chkBusMonitoring_P1.Checked;
            frmMain.BusMonitoringMode_P2 = chkBusMonitoring_P2.Checked;
            frmMain.NonISOMode_P1 = chkNonISO_P1.Checked;
            frmMain.NonISOMode_P2 = chkNonISO_P2.Checked;
            // The DropDownList items are all digit strings, so parsing succeeds; for example,
            // "500000" becomes 500000.
            frmMain.ArbitrationBaudRate_P1 = UInt32.Parse(cboArbitrationBR_P1.Text);
            frmMain.ArbitrationBaudRate_P2 = UInt32.Parse(cboArbitrationBR_P2.Text);
            frmMain.DataPhaseBaudRate_P1 = UInt32.Parse(cboDataPhaseBR_P1.Text);
            frmMain.DataPhaseBaudRate_P2 = UInt32.Parse(cboDataPhaseBR_P2.Text);
            frmMain.SelectedDeviceOpen = true;

            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        //--設定單一 CAN Port 的操作模式與鮑率
        private bool SetPort(UInt16 wDevID, byte byPort, CheckBox chkEnable, ComboBox cboBusMode, CheckBox chkNonISO,
                             ComboBox cboArbitrationBR, ComboBox cboDataPhaseBR)
        {
            // Runs three module calls in order: set the operating mode, read the current baud
            // rates, then write the new ones. It stops at the first non-zero code, shows the error
            // and returns false, and returns true only when all three calls succeed.
            UInt32 dwArbitrBR, dwDataBR;
            UInt16 wArbitrBRSP, wDataBRSP;

            // ISO mode: 0 = ISO 11898-1:2015, 1 = non-ISO.
            Int32 iRet = CAN_FD.CANFD_SetCANOPMode(wDevID, byPort, (UInt16)(chkEnable.Checked ? 1 : 0),
                                                   (UInt16)cboBusMode.SelectedIndex, (UInt16)(chkNonISO.Checked ? 1 : 0));
            if (iRet != 0)
            {
                ShowError(String.Format("CANFD_SetCANOPMode Port{0}", byPort), iRet);
                return false;
            }

            // The sample points are kept as the module reports them.
            iRet = CAN_FD.CANFD_GetCANADBaudRate(wDevID, byPort, out dwArbitrBR, out dwDataBR, out wArbitrBRSP, out wDataBRSP);
            if (iRet != 0)
            {
                ShowError(String.Format("CANFD_GetCANADBaudRate Port{0}", byPort), iRet);
                return false;
            }

            // The rates just read are discarded. Only the sample points carry over, next to the
            // two rates parsed from the combo boxes.
            iRet = CAN_FD.CANFD_SetCANADBaudRate(wDevID, byPort, UInt32.Parse(cboArbitrationBR.Text),
                                                 UInt32.Parse(cboDataPhaseBR.Text), wArbitrBRSP, wDataBRSP);
            if (iRet != 0)
            {
                ShowError(String.Format("CANFD_SetCANADBaudRate Port{0}", byPort), iRet);
                return false;
            }
            return true;
        }

        private void ShowError(string strFunc, Int32 iRet)
        {
            // The code is shown in hex; for example, iRet 26 appears as "0x1A".
            MessageBox.Show(String.Format("{0} error, iRet=0x{1:X}", strFunc, iRet), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
