/*
 * These tests drive the utility's main form inside a Session: frames added to port 1's send list
 * are sent with the Send button, and each test checks how they land in port 2's receive grid and
 * RecvCnt box. They cover scroll mode with Clear and Rx Pause, overwrite mode's one row per ID
 * with its cycle-time cell, the record button's timestamped file, and the save menu item. The
 * helpers at the bottom keep one order. Send waits until the send counter changes, and WaitRx
 * waits for the row count and RecvCnt together, so later asserts read a settled grid.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CAN_FD_Net;
using I_7565_FD_Utility;
using Xunit;

namespace I7565FDUtility.Tests
{
    /// <summary>Port 1 sends, port 2 receives: the receive grid, its modes, recording and saving.</summary>
    public class ReceiveTests
    {
        /// <summary>
        /// These are twelve bytes, so the DL column reads 12 although the frame is added with 9 as
        /// its fifth argument.
        /// </summary>
        private const string Data12 = "11-22-33-44-55-66-77-88-99-AA-BB-CC";
        /// <summary>
        /// A timestamp cell holds whole seconds, a dot and exactly six decimal places.
        /// </summary>
        private const string Stamp = @"^\d+\.\d{6}$";
        /// <summary>
        /// This is the first line the record and save paths write, quotes included, and it is
        /// compared verbatim.
        /// </summary>
        private const string Header = "\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"";

        [Fact]
        public void ScrollMode_AppendsAndCounts_ClearEmpties_PauseDropsFrames_ScrollBoxKeepsFlag()
        {
            using (Session s = new Session())
            {
                s.AddFrame(1, 0, "123", 1, 9, Data12, "0");
                Send(s, 1, 0);
                Send(s, 1, 0);
                // Two frames were sent, so the wait needs two rows and RecvCnt "2" at once.
                WaitRx(s, 2, "2");
                // Row 1 is the second frame and its No cell reads 1, while row 0 reads 0 (checked
                // next), so numbering starts at zero.
                Assert.Equal(new[] { "1", "0", "123", "0", "1", "12", Data12 }, Row(s, 1).Take(7));
                Assert.Equal("0", Ui.Cell(s.Main, "dgvRecvMsg_P2", 0, 0));
                Assert.Matches(Stamp, Row(s, 1)[7]);
                // Timestamps never go down from row 0 to row 1; the invariant culture parses the
                // dot in the cell.
                Assert.True(double.Parse(Row(s, 1)[7], CultureInfo.InvariantCulture) >= double.Parse(Row(s, 0)[7], CultureInfo.InvariantCulture));

                Press(s, "btnRecvMsg_P2_Clear");
                // Clear empties the grid and also sets RecvCnt back to 0.
                WaitRx(s, 0, "0");

                Press(s, "btnRecvMsg_P2_RxPause");
                Assert.Equal("Rx Start", s["btnRecvMsg_P2_RxPause"].Text);
                Ui.Pump(20);
                Send(s, 1, 0);
                // Waiting for the module's queue to drain first means the zero checks below can't
                // pass just because the frame was not read yet.
                WaitDrained(s, 2);
                Ui.Pump(150);
                // A frame that arrives while paused is dropped, not held: no row appears and the
                // counter stays 0.
                Assert.Equal(0, s.RxRows(2));
                Assert.Equal("0", s["txtRecvMsg_P2_RecvCnt"].Text);

                Press(s, "btnRecvMsg_P2_RxPause");
                Assert.Equal("Rx Pause", s["btnRecvMsg_P2_RxPause"].Text);
                Send(s, 1, 0);
                WaitRx(s, 1, "1");
                // After resuming, the new frame is numbered 0, so the dropped frame used no
                // number.
                Assert.Equal("0", Ui.Cell(s.Main, "dgvRecvMsg_P2", 0, 0));

                CheckBox scroll = Ui.Find<CheckBox>(s.Main, "chkRecvMsg_P2_Scroll");
                scroll.Checked = false;
                // The form's ThreadFlag_C2Rx_Scrolling field follows the checkbox both ways.
                Assert.False((bool)Ui.Field(s.Main, "ThreadFlag_C2Rx_Scrolling"));
                scroll.Checked = true;
                Assert.True((bool)Ui.Field(s.Main, "ThreadFlag_C2Rx_Scrolling"));
            }
        }

        [Fact]
        public void OverwriteMode_OneRowPerId_WithCountAndCycleTime_ScrollModeRebuildsGrid()
        {
            using (Session s = new Session())
            {
                s.AddFrame(1, 0, "123", 0, 8, "11-22-33-44-55-66-77-88", "0");
                s.AddFrame(1, 0, "456", 0, 2, "AB-CD", "0");
                // Switching to overwrite mode rebuilds the columns: Num replaces No, and
                // CycleTime(sec) replaces the timestamp.
                Ui.Find<RadioButton>(s.Main, "rdoRecvMsg_P2_OverwriteMode").Checked = true;
                string[] overwrite = { "Num", "MODE", "ID(hex)", "RTR", "FDF", "DL", "Data", "CycleTime(sec)" };
                Ui.WaitFor(() => Columns(s).SequenceEqual(overwrite), "the overwrite grid's columns");
                // The scroll checkbox is disabled while overwrite mode is on.
                Assert.False(s["chkRecvMsg_P2_Scroll"].Enabled);

                Send(s, 1, 0);
                Ui.Pump(10);
                Send(s, 1, 0);
                // Three sends of ID 123 with 10 ms and 30 ms pumps between them give nonzero gaps,
                // so the smallest cycle time must be above zero.
                Ui.Pump(30);
                Send(s, 1, 0);
                Send(s, 1, 1);
                // Four frames are counted but only two rows appear, one per ID.
                WaitRx(s, 2, "4");

                string[] a = Row(s, 0);
                // Num reads 3, the number of times ID 123 arrived.
                Assert.Equal(new[] { "3", "0", "123", "0", "0", "8", "11-22-33-44-55-66-77-88" }, a.Take(7));
                // The cell format is a value and then two more in parentheses, each with four
                // decimals; group 2 is read as max and group 3 as min.
                Match m = Regex.Match(a[7], @"^(\d+\.\d{4}) \((\d+\.\d{4})/(\d+\.\d{4})\)$");
                Assert.True(m.Success, "cycle time cell: " + a[7]);
                double max = Num(m, 2), min = Num(m, 3);
                Assert.True(min > 0 && min <= max, a[7]);

                string[] b = Row(s, 1);
                Assert.Equal(new[] { "1", "0", "456", "0", "0", "2", "AB-CD" }, b.Take(7));
                // ID 456 arrived only once, so its last cell holds a timestamp in the scroll
                // format instead of a cycle time.
                Assert.Matches(Stamp, b[7]);

                Ui.Find<RadioButton>(s.Main, "rdoRecvMsg_P2_ScrollMode").Checked = true;
                string[] scroll = { "No", "MODE", "ID(hex)", "RTR", "FDF", "DL", "Data", "TimeStamp(sec)" };
                Ui.WaitFor(() => Columns(s).SequenceEqual(scroll), "the scroll grid's columns");
                // Going back to scroll mode restores No and TimeStamp(sec), empties the grid and
                // enables the scroll checkbox again.
                Assert.Equal(0, s.RxRows(2));
                Assert.True(s["chkRecvMsg_P2_Scroll"].Enabled);
            }
        }

        [Fact]
        public void RecordButton_WritesReceivedFramesToTimestampedFile_UntilStopped()
        {
            string dir = App.app.Path;
            // Record files that already exist are noted, so only new ones are checked and deleted.
            string[] before = Directory.GetFiles(dir, "CAN2_*.txt");
            string file = null;
            try
            {
                using (Session s = new Session())
                {
                    Button record = Ui.Find<Button>(s.Main, "btnRecordData_P2");
                    Assert.Equal("Start Record", record.Text);
                    s.AddFrame(1, 0, "123", 1, 9, Data12, "0");

                    // The file name has only whole-second precision, so start is moved back one
                    // second to keep a truncated stamp from falling before it.
                    DateTime start = DateTime.Now.AddSeconds(-1);
                    Press(s, "btnRecordData_P2");
                    Assert.Equal("Stop Record", record.Text);
                    string[] made = Directory.GetFiles(dir, "CAN2_*.txt").Except(before).ToArray();
                    // Pressing Start creates exactly one new file at once, before any frame
                    // arrives.
                    Assert.Single(made);
                    file = made[0];
                    // Substring(5) skips the five characters of "CAN2_", leaving the
                    // yyyyMMddHHmmss stamp.
                    string stamp = Path.GetFileNameWithoutExtension(file).Substring(5);
                    DateTime named = DateTime.ParseExact(stamp, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    Assert.InRange(named, start, DateTime.Now);

                    Send(s, 1, 0);
                    Send(s, 1, 0);
                    WaitRx(s, 2, "2");
                    Press(s, "btnRecordData_P2");
                    Assert.Equal("Start Record", record.Text);

                    Send(s, 1, 0);
                    // The third frame, sent after Stop, still reaches the grid, but the file must
                    // hold only the two earlier rows.
                    WaitRx(s, 3, "3");
                    AssertTwoRowsWritten(s, file);
                }
            }
            finally
            {
                // Every new record file is deleted even when an assert failed.
                foreach (string f in Directory.GetFiles(dir, "CAN2_*.txt").Except(before))
                {
                    File.Delete(f);
                }
            }
        }

        [Fact]
        public void SaveReceivedData_WritesSelectedPortsRowsToChosenFile()
        {
            // A fresh GUID name keeps this run from clashing with any other file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (Session s = new Session())
                {
                    s.AddFrame(1, 0, "123", 1, 9, Data12, "0");
                    Assert.True(s.Shown("grpSendMsg_P2"));
                    // Port 2 also sends one 7FF frame to port 1, so each receive grid has rows and
                    // the save must pick port 2's.
                    s.AddFrame(2, 0, "7FF", 0, 1, "EE", "0");
                    Send(s, 2, 0);
                    Send(s, 1, 0);
                    Send(s, 1, 0);
                    WaitRx(s, 2, "2");
                    Ui.WaitFor(() => s.RxRows(1) == 1, "port 1 to receive");

                    ((TabControl)s["tabCtl_CANPort"]).SelectedIndex = 1;
                    // The port tab selected just before (index 1) picks port 2; the file dialog
                    // answer is queued before the menu click, so the click finds it waiting.
                    s.Dialogs.File(path);
                    s.Menu("tspsaveReceivedData").PerformClick();

                    Assert.True(File.Exists(path), "no file saved");
                    // Exactly four lines are allowed, so any row from port 1 would fail the check.
                    AssertTwoRowsWritten(s, path);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }


        /// <summary>Selects a send row, clicks Send and waits until the send worker counted it.</summary>
        private static void Send(Session s, int port, int row)
        {
            // For port 1, p is "_P1_"; the grid name drops the trailing underscore, giving
            // dgvSendMsg_P1.
            string p = "_P" + port + "_";
            s.Shown("btnSendMsg" + p + "Send");
            Ui.ClickCell(s.Main, "dgvSendMsg" + p.TrimEnd('_'), row);
            // The count is read before the click, so any change afterwards proves at least one
            // frame went out.
            string sent = s["txtSendMsg" + p + "SendCnt"].Text;
            Ui.Click(s.Main, "btnSendMsg" + p + "Send");
            Ui.WaitFor(() => s["txtSendMsg" + p + "SendCnt"].Text != sent, "port " + port + " to send");
        }

        /// <summary>Brings up the button's port tab (a hidden button ignores clicks) and clicks it.</summary>
        private static void Press(Session s, string button)
        {
            Assert.True(s.Shown(button), button + " hidden");
            Ui.Click(s.Main, button);
        }

        private static void WaitRx(Session s, int rows, string count)
        {
            Ui.WaitFor(() => s.RxRows(2) == rows && s["txtRecvMsg_P2_RecvCnt"].Text == count,
                       rows + " rows and RecvCnt " + count + " on port 2");
        }

        /// <summary>Waits until the receive worker has taken every frame out of the module's queue.</summary>
        private static void WaitDrained(Session s, byte port)
        {
            // The wait needs the call to return 0 and n to read 0; starting n at 1 stops an
            // unwritten n from passing.
            uint n = 1;
            Ui.WaitFor(() => CAN_FD.CANFD_GetCANRxMsgCount(s.Main.CANFD_DEVID, port, ref n) == 0 && n == 0, "the queue to drain");
        }

        /// <summary>Header, port 2's two rows of ID 123 (timestamp before data, as the header has it), closing blank line.</summary>
        private static void AssertTwoRowsWritten(Session s, string file)
        {
            string[] lines = File.ReadAllLines(file);
            // The file holds the header, two rows and a closing blank line, four lines in all.
            Assert.Equal(4, lines.Length);
            Assert.Equal(Header, lines[0]);
            for (int i = 0; i < 2; i++)
            {
                // Each row's timestamp is taken from the grid and escaped because it contains a
                // dot.
                string ts = Regex.Escape(Row(s, i)[7]);
                // A written row is quoted, with No i, MODE 0, ID 123, RTR 0, FDF 1, DL 12, the
                // timestamp and then the data.
                Assert.Matches("^\"\\s+" + i + "\\s+0\\s+123\\s+0\\s+1\\s+12\\s+" + ts + "\\s+" + Data12 + "\"$", lines[i + 1]);
            }
            Assert.Equal("", lines[3]);
        }

        private static string[] Row(Session s, int row)
        {
            // This reads cells 0 to 7; index 7 is the timestamp in scroll mode or the cycle time
            // in overwrite mode.
            return Enumerable.Range(0, 8).Select(c => Ui.Cell(s.Main, "dgvRecvMsg_P2", row, c)).ToArray();
        }

        private static string[] Columns(Session s)
        {
            // Column Name values are compared, not header text.
            return Ui.Find<DataGridView>(s.Main, "dgvRecvMsg_P2").Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
        }

        private static double Num(Match m, int group)
        {
            return double.Parse(m.Groups[group].Value, CultureInfo.InvariantCulture);
        }
    }
}
