/*
 * These tests exercise the send side: the send list's input fields and grid, one-shot and periodic
 * sending, and hardware repeat sending. Every frame crosses to the other port, so that port's
 * receive grid and counter show it was sent. Where the form alone can't show the module's state,
 * CAN_FD calls read it back.
 */
using System;
using System.Windows.Forms;
using CAN_FD_Net;
using Xunit;

namespace I7565FDUtility.Tests
{
    public class SendTests
    {
        [Fact]
        public void SendList_AddClampsAndFormats_Modify_Delete_DelTable()
        {
            using (Session s = new Session())
            {
                Ui.Select(s.Main, "cboSendMsg_P1_Mode", 0);
                Ui.Type(s.Main, "txtSendMsg_P1_ID", "FFF");
                // With mode index 0 an ID of FFF is clamped to 7FF, the largest 11-bit identifier.
                Assert.Equal("7FF", s["txtSendMsg_P1_ID"].Text);
                Ui.Keys(s.Main, "txtSendMsg_P1_ID", "1,");
                // After the keys "1," the field ends as 001, zero-padded to three digits.
                Assert.Equal("001", s["txtSendMsg_P1_ID"].Text);
                Ui.Select(s.Main, "cboSendMsg_P1_FDF", 1);
                // With FDF index 1 the DLC list offers 16 entries.
                Assert.Equal(16, Ui.Find<ComboBox>(s.Main, "cboSendMsg_P1_DLC").Items.Count);

                s.AddFrame(1, 0, "123", 1, 9, "11-22", "0");
                s.AddFrame(1, 1, "1ABCDEF", 0, 8, "01-02-03-04-05-06-07-08", "5");
                Assert.Equal("123", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 2));
                Assert.Equal("12", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 5));
                // DLC 9 means 12 bytes, so the two given bytes are padded with ten zero bytes.
                Assert.Equal("11-22-00-00-00-00-00-00-00-00-00-00", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 6));
                // An extended-mode ID is shown as eight hex digits, so 1ABCDEF becomes 01ABCDEF.
                Assert.Equal("01ABCDEF", Ui.Cell(s.Main, "dgvSendMsg_P1", 1, 2));

                // A cell click loads the row into the inputs; Modify writes them back.
                Ui.ClickCell(s.Main, "dgvSendMsg_P1", 0);
                // Clicking a row loads its DLC index 9 back into the combo.
                Assert.Equal(9, Ui.Find<ComboBox>(s.Main, "cboSendMsg_P1_DLC").SelectedIndex);
                s["txtSendMsg_P1_Data"].Text = "AA";
                Ui.Click(s.Main, "btnSendMsg_P1_Modify");
                Assert.StartsWith("AA-00-00", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 6));

                Ui.Click(s.Main, "btnSendMsg_P1_Delete");
                Assert.Equal(1, Ui.Find<DataGridView>(s.Main, "dgvSendMsg_P1").RowCount);
                Assert.Equal("01ABCDEF", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 2));
                // Delete shifts CAN1TxFrame along with the grid, so slot 0 now holds the moved-up
                // row's ID.
                Assert.Equal(0x1ABCDEFu, s.Main.CAN1TxFrame[0].ID);

                // A bad data byte shows the error box and adds no row.
                s.Dialogs.Messages.Clear();
                s.AddFrame(1, 0, "100", 0, 8, "1G", "0");
                // The bad byte raises exactly one message box.
                Assert.Single(s.Dialogs.Messages);
                Assert.Equal(1, Ui.Find<DataGridView>(s.Main, "dgvSendMsg_P1").RowCount);

                // An Add after Delete leaves the moved-up row's bytes as its grid row shows them.
                s.AddFrame(1, 0, "456", 0, 1, "5A", "0");
                Ui.ClickCell(s.Main, "dgvSendMsg_P1", 0);
                Ui.Click(s.Main, "btnSendMsg_P1_Send");
                Ui.WaitFor(() => s.RxRows(2) > 0, "the moved-up row on port 2");
                // The second click on Send comes after port 2 has a row; row 0 there is the first
                // frame that arrived.
                Ui.Click(s.Main, "btnSendMsg_P1_Send");
                Assert.Equal("01-02-03-04-05-06-07-08", Ui.Cell(s.Main, "dgvRecvMsg_P2", 0, 6));

                Ui.Click(s.Main, "btnSendMsg_P1_DelTable");
                Assert.Equal(0, Ui.Find<DataGridView>(s.Main, "dgvSendMsg_P1").RowCount);
                // DelTable empties the grid and sets the selected row index back to -1.
                Assert.Equal(-1, s.Main.CAN1TxDGV_SelectedRowNo);
            }
        }

        [Fact]
        public void SendOnceAndPeriodically_CountsAndClrCnt_FramesArriveOnOtherPort()
        {
            using (Session s = new Session())
            {
                s.AddFrame(2, 0, "321", 0, 2, "AB-CD", "0");
                Ui.Click(s.Main, "btnSendMsg_P2_Send");
                // A row with "0" as its last argument is sent once, so the counter reaches 1 and
                // port 1 gets a single row.
                Ui.WaitFor(() => s["txtSendMsg_P2_SendCnt"].Text == "1", "one frame sent");
                Ui.WaitFor(() => s.RxRows(1) == 1, "the frame on port 1");
                Assert.Equal("321", Ui.Cell(s.Main, "dgvRecvMsg_P1", 0, 2));
                Assert.Equal("AB-CD", Ui.Cell(s.Main, "dgvRecvMsg_P1", 0, 6));

                s.AddFrame(2, 0, "322", 0, 1, "01", "10");
                Ui.ClickCell(s.Main, "dgvSendMsg_P2", 1);
                Ui.Click(s.Main, "btnSendMsg_P2_Send");
                // With "10" as the last argument, Send starts repeating: the caption turns to
                // Pause and the row's status cell reads Sending.
                Assert.Equal("Pause", s["btnSendMsg_P2_Send"].Text);
                Assert.Equal("Sending", Ui.Cell(s.Main, "dgvSendMsg_P2", 1, 8));
                Ui.WaitFor(() => int.Parse(s["txtSendMsg_P2_SendCnt"].Text) >= 5, "periodic sending");

                Ui.Click(s.Main, "btnSendMsg_P2_Send");
                Assert.Equal("Send", s["btnSendMsg_P2_Send"].Text);
                // After Pause, frames already under way get 100 ms to settle, and then the counter
                // must hold still for another 200 ms.
                Ui.Pump(100);
                string paused = s["txtSendMsg_P2_SendCnt"].Text;
                Ui.Pump(200);
                Assert.Equal(paused, s["txtSendMsg_P2_SendCnt"].Text);

                Ui.Click(s.Main, "btnSendMsg_P2_ClrCnt");
                // ClrCnt sets the send counter to 0 at once.
                Assert.Equal("0", s["txtSendMsg_P2_SendCnt"].Text);
            }
        }

        [Fact]
        public void HardwareSend_SendsCountThenReturnsToNone_HWStopEndsItEarly()
        {
            using (Session s = new Session())
            {
                s.AddFrame(1, 0, "0A0", 0, 8, "01", "20");
                Ui.Find<CheckBox>(s.Main, "chkHWSendCnt_P1").Checked = true;
                s["txtHWSendCnt_P1"].Text = "5";
                Ui.Click(s.Main, "btnSendMsg_P1_HWSend");
                // While the module repeats, the caption reads HWStop; with a count of 5 it goes
                // back to HWSend by itself and the status cell reads NONE.
                Assert.Equal("HWStop", s["btnSendMsg_P1_HWSend"].Text);
                Ui.WaitFor(() => s["btnSendMsg_P1_HWSend"].Text == "HWSend", "the repeat to finish");
                Assert.Equal("NONE", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 8));
                // Port 2 must count exactly five frames, the number set in txtHWSendCnt_P1.
                Ui.WaitFor(() => s["txtRecvMsg_P2_RecvCnt"].Text == "5", "five frames on port 2");

                s["txtHWSendCnt_P1"].Text = "100000";
                Ui.Click(s.Main, "btnSendMsg_P1_HWSend");
                // A count of 100000 keeps the repeat running, and Status 3 in the frame array
                // marks it as under way.
                Ui.WaitFor(() => s.Main.CAN1TxFrame[0].Status == 3, "the module to repeat");
                Ui.Click(s.Main, "btnSendMsg_P1_HWSend");
                Assert.Equal("HWSend", s["btnSendMsg_P1_HWSend"].Text);
                Assert.Equal("NONE", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 8));
                // mode starts at 1, so a value the call left untouched can't pass as 0.
                byte mode = 1;
                CAN_FD.CANFD_GetCANHWSendMode(s.Main.CANFD_DEVID, 1, ref mode);
                // The early HWStop also sets the module's hardware send mode for port 1 back to 0.
                Assert.Equal(0, mode);
                Ui.Pump(300);
                string received = s["txtRecvMsg_P2_RecvCnt"].Text;
                Ui.Pump(300);
                // After 300 ms for frames under way, port 2's count must not rise over the next
                // 300 ms.
                Assert.Equal(received, s["txtRecvMsg_P2_RecvCnt"].Text);
            }
        }
    }
}
