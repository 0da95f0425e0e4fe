/*
 * Drives the connect dialog through a Session and checks what connecting, failing to connect and
 * disconnecting leave behind, both in the main window and in the module. Each Session can take an
 * action that runs against the connect dialog when it appears. With no action, the asserts expect
 * the dialog's defaults to be accepted. Results are read from the window's public fields and
 * controls, and also straight from the CAN_FD library using the window's device handle, so the
 * window and the module have to agree.
 */
using System;
using System.Windows.Forms;
using CAN_FD_Net;
using Xunit;

namespace I7565FDUtility.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void StartOpensConnectDialog_ConnectingSetsOwnerFieldsAndShowsPorts()
        {
            // With no dialog action the defaults apply: both ports enabled, 500000 arbitration
            // rate and 2000000 data-phase rate. The status strip shows these in kbps with three
            // decimals, so 500000 becomes 500.000.
            using (Session s = new Session())
            {
                Assert.True(s.Main.SelectedDeviceOpen);
                Assert.True(s.Main.PortEnable_P1 && s.Main.PortEnable_P2);
                Assert.Equal(500000u, s.Main.ArbitrationBaudRate_P1);
                Assert.Equal(2000000u, s.Main.DataPhaseBaudRate_P2);
                Assert.True(s.Shown("grpSendMsg_P1") && s.Shown("grpRecvMsg_P1"));
                Assert.Equal("BR: 500.000/2000.000 kbps", s.Main.Controls.Find("statusStrip", true)[0] is StatusStrip st ? st.Items["tsslabel_Baudrate"].Text : null);
                // Connect stays disabled while a module is open; the last test shows Disconnect
                // enabling it again.
                Assert.False(s.Menu("tspConnect").Enabled);
            }
        }

        [Fact]
        public void DialogHandsPortSettingsToModule_DisabledPortHidden_MonitoringShowsOnlyReceive()
        {
            // Every setting is changed before btnConnect is clicked, because the asserts below
            // read them back from the module after the connect.
            Action<Form> connect = d =>
            {
                Ui.Find<CheckBox>(d, "chkBusMonitoring_P1").Checked = true;
                // Index 0 of the bus mode list is read back below as bus mode 0.
                Ui.Select(d, "cboBusMode_P1", 0);
                Ui.Find<CheckBox>(d, "chkNonISO_P1").Checked = true;
                Ui.Find<ComboBox>(d, "cboArbitrationBR_P1").SelectedItem = "250000";
                Ui.Find<CheckBox>(d, "chkEnable_P2").Checked = false;
                Ui.Click(d, "btnConnect");
            };
            using (Session s = new Session(connect))
            {
                Assert.True(s.Main.BusMonitoringMode_P1);
                // Bus monitoring on port 1 hides its send group but keeps its receive group, while
                // disabling port 2 hides both of port 2's groups.
                Assert.False(s.Shown("grpSendMsg_P1"));
                Assert.True(s.Shown("grpRecvMsg_P1"));
                Assert.False(s.Shown("grpSendMsg_P2") || s.Shown("grpRecvMsg_P2"));

                ushort enable, bus, iso;
                // The outputs come in the order enable, bus mode, non-ISO flag, so port 1 must
                // read 1, 0, 1.
                CAN_FD.CANFD_GetCANOPMode(s.Main.CANFD_DEVID, 1, out enable, out bus, out iso);
                Assert.Equal(new ushort[] { 1, 0, 1 }, new[] { enable, bus, iso });
                CAN_FD.CANFD_GetCANOPMode(s.Main.CANFD_DEVID, 2, out enable, out bus, out iso);
                // Port 2 was unticked in the dialog, so the module reports it as not enabled.
                Assert.Equal(0, enable);
                uint arb, data;
                ushort arbSP, dataSP;
                CAN_FD.CANFD_GetCANADBaudRate(s.Main.CANFD_DEVID, 1, out arb, out data, out arbSP, out dataSP);
                // The 250000 picked in the combo box reaches both the module and the window's own
                // field.
                Assert.Equal(250000u, arb);
                Assert.Equal(250000u, s.Main.ArbitrationBaudRate_P1);
            }
        }

        [Fact]
        public void NoModule_DialogSaysSo_AndProgramStaysDisconnected()
        {
            string label = null;
            // This variable makes the scan find no device. It is cleared in finally so that later
            // tests find a module again.
            Environment.SetEnvironmentVariable("CANFD_STUB_DEVICES", "0");
            try
            {
                using (Session s = new Session(d =>
                {
                    // The label is read before connecting, so it holds the result of the scan the
                    // dialog made when it opened.
                    label = Ui.Find<Label>(d, "lblStatus").Text;
                    Ui.Click(d, "btnConnect");
                    // After the failed connect the dialog is still up, so Cancel is needed to end
                    // the Session's dialog action.
                    Ui.Click(d, "btnCancel");
                }))
                {
                    Assert.Equal("No module found.", label);
                    Assert.Equal("No module found.", s.Dialogs.LastMessage);
                    Assert.False(s.Main.SelectedDeviceOpen);
                    Assert.True(s.Menu("tspConnect").Enabled);
                    Assert.False(s.Shown("grpRecvMsg_P1"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("CANFD_STUB_DEVICES", null);
            }
        }

        [Fact]
        public void FailingOpen_ShowsCallAndCode_AndLeavesDialogOpen()
        {
            ushort other;
            UInt16[] pid = new UInt16[1];
            UInt32[] bid = new UInt32[1];
            // The only listed device is opened here first and kept busy, so the dialog's own open
            // of it fails; the handle in other is closed in finally.
            CAN_FD.CANFD_ScanDevice();
            CAN_FD.CANFD_ListDevice(pid, bid);
            Assert.Equal(0, CAN_FD.CANFD_OpenDevice(out other, pid[0], bid[0]));
            bool stillOpen = false;
            try
            {
                using (Session s = new Session(d =>
                {
                    Ui.Click(d, "btnConnect");
                    // Visibility is captured inside the action, between the failed connect and
                    // Cancel, to prove the failure did not close the dialog.
                    stillOpen = d.Visible;
                    Ui.Click(d, "btnCancel");
                }))
                {
                    // The message names the failing call and gives its return code in hex.
                    Assert.Equal("CANFD_OpenDevice error, iRet=0x3", s.Dialogs.LastMessage);
                    Assert.True(stillOpen);
                    Assert.False(s.Main.SelectedDeviceOpen);
                }
            }
            finally
            {
                CAN_FD.CANFD_CloseDevice(other);
            }
        }

        [Fact]
        public void Disconnect_ClosesModuleAndHidesGroups_SecondConnectWorks()
        {
            using (Session s = new Session())
            {
                // The handle is kept so the library itself can confirm afterwards that disconnect
                // closed it.
                ushort handle = s.Main.CANFD_DEVID;
                s.Menu("tspDisconnect").PerformClick();
                Assert.False(s.Main.SelectedDeviceOpen);
                Assert.False(s.Shown("grpSendMsg_P1") || s.Shown("grpRecvMsg_P2"));
                Assert.True(s.Menu("tspConnect").Enabled);
                ushort fw = 0;
                // A call on the old handle returning 4 shows the module really was closed, not
                // just marked closed in the window.
                Assert.Equal(4, CAN_FD.CANFD_GetFwVer(handle, ref fw));

                // Then queues the action for the next dialog, which is the one the Connect menu
                // item opens on the following line.
                s.Dialogs.Then(d => Ui.Click(d, "btnConnect"));
                s.Menu("tspConnect").PerformClick();
                Assert.True(s.Main.SelectedDeviceOpen);
                Assert.True(s.Shown("grpSendMsg_P2"));
            }
        }
    }
}
