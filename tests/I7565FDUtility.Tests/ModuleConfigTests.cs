/*
 * Drives the Module Configuration dialog opened from the main window and checks its effect on the
 * module through CAN_FD calls. It covers remote-frame rejection, standard and extended ID filter
 * lists on both ports, saving and loading those lists, the command list and re-initialising ports.
 * Each test goes through Run, which connects a Session and resets the module afterwards. Run
 * passes control to InConfig, which queues the dialog work before clicking the menu item and
 * rethrows anything that failed inside. Effects on traffic are checked by sending a frame from one
 * port and watching the other port's receive grid in the main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CAN_FD_Net;
using I_7565_FD_Utility;
using Xunit;

namespace I7565FDUtility.Tests
{
    public class ModuleConfigTests
    {
        [Fact]
        public void Opening_UsesStoredLanguage_AndTicksRejectBoxesAsModuleReports()
        {
            string xmlPath = App.app.Path + "Language.xml";
            // The raw bytes are saved so that finally can restore the file exactly, whatever the
            // test does to it.
            byte[] original = File.ReadAllBytes(xmlPath);
            string caption = null, send = null;
            bool[] ticks = null;
            XmlDocument doc = new XmlDocument();
            try
            {
                // The stored language is switched from EN to TC by text replacement in the file
                // itself, before the Session reads it.
                File.WriteAllText(xmlPath, Encoding.UTF8.GetString(original).Replace("<Language_Init>EN<", "<Language_Init>TC<"));
                // doc is loaded from the TC file, so the expected captions come from the same
                // entries the dialog uses.
                doc.Load(xmlPath);
                Run((s, h) =>
                {
                    // Port 2 is made to reject standard remote frames before the dialog opens, so
                    // it must appear as the third of the four ticks.
                    Assert.Equal(0, CAN_FD.CANFD_SetCANGlobalFilter(h, 2, 1, 0));
                    InConfig(s, cfg =>
                    {
                        caption = Ui.Find<GroupBox>(cfg, "grpRejRF_P1").Text;
                        send = Ui.Find<Button>(cfg, "btnSend").Text;
                        ticks = new[] { "chkRejectSTD_P1", "chkRejectEXT_P1", "chkRejectSTD_P2", "chkRejectEXT_P2" }
                            .Select(n => Ui.Find<CheckBox>(cfg, n).Checked).ToArray();
                    });
                });
            }
            finally
            {
                File.WriteAllBytes(xmlPath, original);
            }
            // The asserts run after the file is restored, against the values captured inside the
            // dialog.
            Assert.Equal(doc.DocumentElement["grpRejRF_P1"]["TC"].InnerText, caption);
            Assert.Equal(doc.DocumentElement["btnSend"]["TC"].InnerText, send);
            Assert.Equal(new[] { false, false, true, false }, ticks);
        }

        [Fact]
        public void SetRejectRemote_Port2DropsStandardRemoteFrames_ExtendedStillArrive()
        {
            Run((s, h) =>
            {
                InConfig(s, cfg =>
                {
                    Ui.Find<CheckBox>(cfg, "chkRejectSTD_P2").Checked = true;
                    Press(cfg, "btnSetRejectRTR_P2");
                });
                int before = s.RxRows(2);
                // A standard remote frame 0x123 and an extended remote frame 0x1234 go to port 2.
                // Only the extended one may appear, padded to eight digits.
                SendTo(h, 2, 0, 0x123, 1);
                SendTo(h, 2, 1, 0x1234, 1);
                Assert.Equal(new[] { "00001234" }, Arrived(s, 2, before, 1));
            });
        }

        [Fact]
        public void IdBoxes_LeaveClampsAndOrdersTheRange()
        {
            // "box=text" sets the text, "box+keys" types the keys; an emptied box counts as 0.
            string[] steps = { "txtStartSTDID_P1=800", "txtEndSTDID_P1=100", "txtStartSTDID_P1=2a0", "txtStartSTDID_P1=",
                               "txtStartSTDID_P1+1,", "txtEndEXTID_P2=20000000", "txtEndEXTID_P2=100", "txtStartEXTID_P2=200" };
            string[] seen = new string[steps.Length];
            Run((s, h) => InConfig(s, cfg =>
            {
                for (int i = 0; i < steps.Length; i++)
                {
                    // pair starts three characters before "ID_", so txtStartSTDID_P1 gives
                    // STDID_P1 and both boxes of the same range are read.
                    string box = steps[i].Split('=', '+')[0], pair = box.Substring(box.IndexOf("ID_") - 3);
                    if (steps[i].Contains("+"))
                    {
                        Ui.Keys(cfg, box, steps[i].Split('+')[1]);
                    }
                    else
                    {
                        Ui.Type(cfg, box, steps[i].Split('=')[1]);
                    }
                    seen[i] = Ui.Find<TextBox>(cfg, "txtStart" + pair).Text + "-" + Ui.Find<TextBox>(cfg, "txtEnd" + pair).Text;
                }
            }));
            // Trace: 800 is above 7FF and clamps, so start and end are both 7FF. End 100 then
            // pulls start back to 000, and start 2A0 above end 100 resets end to 7FF. An emptied
            // start becomes 000, and typing "1," leaves 001. End 20000000 clamps to 1FFFFFFF, end
            // 100 is kept, and start 200 above it resets end to 1FFFFFFF.
            Assert.Equal(new[] { "7FF-7FF", "000-100", "2A0-7FF", "000-7FF", "001-7FF", "00000000-1FFFFFFF", "00000000-00000100", "00000200-1FFFFFFF" }, seen);
        }

        [Fact]
        public void AddSortsAndSkipsRepeats_DeleteRowAndClearTableEditTheGrid()
        {
            string[] sorted = null, afterRepeat = null, afterDelete = null;
            int selected = -1, cleared = -1;
            Run((s, h) => InConfig(s, cfg =>
            {
                AddStd(cfg, 1, "300", "3FF");
                // Each add keeps the grid sorted by start and renumbered, so 100-1FF lands at row
                // 0 ahead of 300-3FF.
                AddStd(cfg, 1, "100", "1FF");
                AddStd(cfg, 1, "200", "2FF");
                sorted = Rows(cfg, "dgvSTDCANID_P1");
                // Adding 100-1FF a second time adds no row and leaves the existing row 0 selected.
                AddStd(cfg, 1, "100", "1FF");
                afterRepeat = Rows(cfg, "dgvSTDCANID_P1");
                selected = Ui.Find<DataGridView>(cfg, "dgvSTDCANID_P1").CurrentCell.RowIndex;
                // Clicking row 1, 200-2FF, makes it the row DelRow removes, and the rows left are
                // renumbered from 0.
                Ui.ClickCell(cfg, "dgvSTDCANID_P1", 1);
                Press(cfg, "btnDelRow_P1");
                afterDelete = Rows(cfg, "dgvSTDCANID_P1");
                Press(cfg, "btnClearTable_P1");
                cleared = Ui.Find<DataGridView>(cfg, "dgvSTDCANID_P1").RowCount;
            }));
            Assert.Equal(new[] { "0:100-1FF", "1:200-2FF", "2:300-3FF" }, sorted);
            Assert.Equal(sorted, afterRepeat);
            Assert.Equal(0, selected);
            Assert.Equal(new[] { "0:100-1FF", "1:300-3FF" }, afterDelete);
            Assert.Equal(0, cleared);
        }

        [Fact]
        public void SetStandardList_Port1AcceptsOnlyItsRanges_GetListReadsItBack()
        {
            string[] readBack = null;
            Run((s, h) =>
            {
                InConfig(s, cfg =>
                {
                    AddStd(cfg, 1, "300", "3FF");
                    AddStd(cfg, 1, "100", "1FF");
                    // Set writes the grid to the module. The table is then cleared, so Get has to
                    // refill it from the module.
                    Press(cfg, "btnSetlistID_P1");
                    Press(cfg, "btnClearTable_P1");
                    Press(cfg, "btnGetlistID_P1");
                    readBack = Rows(cfg, "dgvSTDCANID_P1");
                });
                Assert.Equal(new[] { "0:100-1FF", "1:300-3FF" }, readBack);
                // Port 1's filter reads: no remote rejection, 2 standard ranges, 0 extended.
                Assert.Equal(new[] { 0, 0, 2, 0 }, Filter(h, 1));
                ushort[] from = new ushort[128], to = new ushort[128];
                Assert.Equal(0, CAN_FD.CANFD_GetCANSTDIDFilter(h, 1, from, to));
                Assert.Equal(new ushort[] { 0x100, 0x1FF, 0x300, 0x3FF }, new[] { from[0], to[0], from[1], to[1] });

                int before = s.RxRows(1);
                // 0x0FF is below both ranges, 0x250 lies between them and 0x400 is above them.
                // 0x150 passes, and so does 0x3FF because the range end is inclusive.
                foreach (uint id in new uint[] { 0x0FF, 0x150, 0x250, 0x3FF, 0x400 })
                {
                    SendTo(h, 1, 0, id, 0);
                }
                Assert.Equal(new[] { "150", "3FF" }, Arrived(s, 1, before, 2));
            });
        }

        [Fact]
        public void ExtendedTab_Port2SetsAndGetsTheExtendedList()
        {
            string setText = null;
            string[] readBack = null;
            Run((s, h) =>
            {
                InConfig(s, cfg =>
                {
                    // The extended tab is brought up first, so the Set button shows its extended
                    // caption.
                    Show(cfg, "tabPageEXT_P2");
                    setText = Ui.Find<Button>(cfg, "btnSetlistID_P2").Text;
                    Ui.Type(cfg, "txtStartEXTID_P2", "1ABCDE");
                    Ui.Type(cfg, "txtEndEXTID_P2", "1ABCFF");
                    foreach (string b in new[] { "btnAddEXTID_P2", "btnSetlistID_P2", "btnClearTable_P2", "btnGetlistID_P2" })
                    {
                        Press(cfg, b);
                    }
                    readBack = Rows(cfg, "dgvEXTCANID_P2");
                });
                Assert.Equal("Set CAN Extended IDs", setText);
                // The fourth value is port 2's extended list size, one range.
                Assert.Equal(new[] { 0, 0, 0, 1 }, Filter(h, 2));
                uint[] from = new uint[64], to = new uint[64];
                Assert.Equal(0, CAN_FD.CANFD_GetCANEXTIDFilter(h, 2, from, to));
                Assert.Equal(new uint[] { 0x1ABCDE, 0x1ABCFF }, new[] { from[0], to[0] });
                Assert.Equal(new[] { "0:001ABCDE-001ABCFF" }, readBack);
            });
        }

        [Fact]
        public void SaveAndLoadFile_RoundTripBothLists_ForeignFileIsRefused()
        {
            // bad holds a FileName entry of a different kind, which the dialog must refuse.
            string good = Path.Combine(Path.GetTempPath(), "mcfg_" + Guid.NewGuid().ToString("N") + ".ini"), bad = good + "_x.ini";
            File.WriteAllText(bad, "[FileName]\r\nName=Other_CANID_Filter\r\n\r\n[STDListNum]\r\nSTDListNum=0\r\n");
            string[] cleared = null, loaded = null, afterBad = null;
            try
            {
                Run((s, h) =>
                {
                    // Earlier messages are dropped, so only those from this dialog are compared
                    // below.
                    s.Dialogs.Messages.Clear();
                    InConfig(s, cfg =>
                    {
                        AddStd(cfg, 1, "200", "2FF");
                        AddStd(cfg, 1, "010", "020");
                        Ui.Type(cfg, "txtStartEXTID_P1", "12345678");
                        Ui.Type(cfg, "txtEndEXTID_P1", "1234567F");
                        Press(cfg, "btnAddEXTID_P1");
                        Press(cfg, "btnSaveFile_P1");
                        Press(cfg, "btnClearTable_P1");   // the extended tab is up after its Add
                        Show(cfg, "tabPageSTD_P1");
                        Press(cfg, "btnClearTable_P1");
                        cleared = Lists(cfg);
                        Press(cfg, "btnLoadFile_P1");
                        loaded = Lists(cfg);
                        Press(cfg, "btnLoadFile_P1");
                        afterBad = Lists(cfg);
                    }, good, good, bad);
                    Assert.Equal(new[] { "Save data into " + good + " successfully.", "Illegal can id filter file" }, s.Dialogs.Messages);
                });
            }
            finally
            {
                File.Delete(good);
                File.Delete(bad);
            }
            Assert.Empty(cleared);
            // Loaded ranges come back sorted, 010-020 ahead of 200-2FF, plus the one extended
            // range.
            Assert.Equal(new[] { "S0:010-020", "S1:200-2FF", "E0:12345678-1234567F" }, loaded);
            // The refused file changes neither list.
            Assert.Equal(loaded, afterBad);
        }

        [Fact]
        public void Commands_ShowFirmwareVersion_StatusOfSelectedPort_AndTraffic()
        {
            string[] fw = null, status = null, traffic = null;
            ushort[] rates = null;
            Run((s, h) =>
            {
                Assert.Equal(0, CAN_FD.CANFD_SetCANOPMode(h, 2, 1, 1, 1));   // port 2 alone non-ISO: status 0x7
                InConfig(s, cfg =>
                {
                    // Option 0 is the firmware query; Command returns every line of the response
                    // list.
                    fw = Command(cfg, 0);
                    // The status command reports the port of the selected tab, so tabPage2 gives
                    // CAN2.
                    Show(cfg, "tabPage2");
                    status = Command(cfg, 1);
                    // A steady repeat from port 2 gives port 1 a frame rate that port 2 lacks.
                    Assert.Equal(0, CAN_FD.CANFD_SetCANHWSendMsg(h, 2, 0, 0x100, 0, 0, 0, new byte[64], 100, 100000));
                    Assert.Equal(0, CAN_FD.CANFD_SetCANHWSendMode(h, 2, 1));
                    // Waits until the repeat from port 2 shows up as a frame rate on port 1.
                    Ui.WaitFor(() => Fps(h, 1) > 0, "port 1's frame rate");
                    Show(cfg, "tabPage1");
                    // The rate can change while the command runs, so the reply must match either
                    // the reading before it or the one after.
                    ushort before = Fps(h, 1);
                    traffic = Command(cfg, 2);
                    rates = new[] { before, Fps(h, 1) };
                });
            });
            Assert.Equal(new[] { "Module FW Ver = v1.02" }, fw);
            Assert.Equal(new[] { "CAN2 Status = 0x00000007", "CAN2 Error Counter = 0x00000000", "CAN2 Buffer Status = 0x00000000" }, status);
            Assert.Contains(Assert.Single(traffic), rates.Select(r => "CAN1 Rx FPS = " + r));
        }

        [Fact]
        public void ResetModuleCommand_ResetsAndClosesModule_AndMainWindowDisconnects()
        {
            Run((s, h) =>
            {
                // Port 1 gets a non-default filter so that the read after the reset can show it
                // was cleared.
                CAN_FD.CANFD_SetCANGlobalFilter(h, 1, 1, 1);
                CAN_FD.CANFD_SetCANSTDIDFilter(h, 1, 1, new ushort[] { 1 }, new ushort[] { 2 });
                InConfig(s, cfg =>
                {
                    // Option 3 is the reset command, which leaves the module closed.
                    Ui.Select(cfg, "cboConfigOption", 3);
                    Press(cfg, "btnSend");
                });
                Assert.False(s.Main.SelectedDeviceOpen);
                Assert.Equal(h, Open());   // opens again only because the command closed it
                // The filter is read before cleanup, and the assert comes after it so that a
                // failure still frees the handle.
                int[] filter = Filter(h, 1);
                CAN_FD.CANFD_ResetModule(h);
                CAN_FD.CANFD_CloseDevice(h);
                Assert.Equal(new[] { 0, 0, 0, 0 }, filter);

                // The main window is usable again: Connect > Connect to ... connects.
                Assert.True(s.Main.Enabled);
                s.Dialogs.Then(d => Ui.Click(d, "btnConnect"));
                s.Menu("tspConnect").PerformClick();
                Assert.True(s.Main.SelectedDeviceOpen);
            });
        }

        [Fact]
        public void ReInitialize_StopsPortsHardwareRepeat_AndReportsFailure()
        {
            byte modeAfter = 9;
            Run((s, h) =>
            {
                // A long hardware repeat is started on port 1 so that re-initialising the port can
                // be seen to stop it.
                Assert.Equal(0, CAN_FD.CANFD_SetCANHWSendMsg(h, 1, 0, 0x100, 0, 0, 8, new byte[64], 10000, 1000));
                Assert.Equal(0, CAN_FD.CANFD_SetCANHWSendMode(h, 1, 1));
                InConfig(s, cfg =>
                {
                    Press(cfg, "btnReInitCAN_P1");
                    // The mode is read right after the re-init, while the handle is still open.
                    CAN_FD.CANFD_GetCANHWSendMode(h, 1, ref modeAfter);
                    CAN_FD.CANFD_CloseDevice(h);   // behind the window's back; the next Session reopens it anyway
                    // With the handle closed, re-initialising port 2 fails with code 4, which the
                    // message shows in hex.
                    Press(cfg, "btnReInitCAN_P2");
                    Assert.Equal(h, Open());
                });
                Assert.Equal("Re-Initialize CAN2 error. iRet=0x4", s.Dialogs.LastMessage);
            });
            // modeAfter starts at 9, so a read that never happened cannot pass as 0.
            Assert.Equal(0, modeAfter);
        }

        /// <summary>Runs a test on a connected main window and resets the module afterwards.</summary>
        private static void Run(Action<Session, ushort> body)
        {
            using (Session s = new Session())
            {
                // The handle comes from the connected window, so every CAN_FD call in a test acts
                // on the window's own module.
                ushort h = s.Main.CANFD_DEVID;
                try
                {
                    body(s, h);
                }
                finally
                {
                    // The module is reset even when the body fails, so filters and repeats do not
                    // reach the next test.
                    CAN_FD.CANFD_ResetModule(h);
                }
            }
        }

        /// <summary>Opens Module Configuration, runs act inside it, closes it; file dialogs get the paths in order.</summary>
        private static void InConfig(Session s, Action<Form> act, params string[] files)
        {
            // An exception from act is caught inside the dialog so that the dialog still closes.
            // It is rethrown, wrapped, once the modal PerformClick returns.
            Exception error = null;
            s.Dialogs.Then(cfg =>
            {
                try { act(cfg); }
                catch (Exception ex) { error = ex; }
                finally { if (!cfg.IsDisposed) cfg.Close(); }
            });
            // Paths are queued before the click so they are ready for the dialog's file prompts,
            // used in the order given.
            Array.ForEach(files, f => s.Dialogs.File(f));
            s.Menu("tspModuleConfig").PerformClick();
            if (error != null)
            {
                throw new Exception("inside Module Configuration: " + error.Message, error);
            }
        }

        /// <summary>Brings up the tab pages holding a control (or being it), outermost first, as a user does.</summary>
        private static void Show(Form cfg, string name)
        {
            var pages = new System.Collections.Generic.List<TabPage>();
            // The walk goes from the control up through its parents, and Insert(0) puts each found
            // page first, so the outermost page ends up at the head.
            for (Control c = Ui.Find<Control>(cfg, name); c != null; c = c.Parent)
            {
                if (c is TabPage)
                {
                    pages.Insert(0, (TabPage)c);
                }
            }
            // Selecting outer pages before inner ones makes nested tabs visible in the order a
            // user would click them.
            pages.ForEach(p => ((TabControl)p.Parent).SelectedTab = p);
        }

        private static void Press(Form cfg, string button)
        {
            // The button's tab is brought up first, so the click reaches a shown control.
            Show(cfg, button);
            Ui.Click(cfg, button);
        }

        private static void AddStd(Form cfg, int port, string from, string to)
        {
            Ui.Type(cfg, "txtStartSTDID_P" + port, from);
            Ui.Type(cfg, "txtEndSTDID_P" + port, to);
            Press(cfg, "btnAddSTDID_P" + port);
        }

        /// <summary>Rows of a filter grid as "No:From-To".</summary>
        private static string[] Rows(Form cfg, string grid)
        {
            // Columns 0, 1 and 2 hold the row number, the start ID and the end ID.
            return Enumerable.Range(0, Ui.Find<DataGridView>(cfg, grid).RowCount)
                .Select(r => Ui.Cell(cfg, grid, r, 0) + ":" + Ui.Cell(cfg, grid, r, 1) + "-" + Ui.Cell(cfg, grid, r, 2))
                .ToArray();
        }

        private static string[] Lists(Form cfg)
        {
            // S and E prefixes keep standard and extended rows apart in one array.
            return Rows(cfg, "dgvSTDCANID_P1").Select(r => "S" + r).Concat(Rows(cfg, "dgvEXTCANID_P1").Select(r => "E" + r)).ToArray();
        }

        /// <summary>A port's global filter: reject standard/extended remote frames, standard/extended list sizes.</summary>
        private static int[] Filter(ushort h, byte port)
        {
            // Start values of 9 make an output the call never set show up as a mismatch.
            byte rfs = 9, rfe = 9;
            ushort std = 9, ext = 9;
            Assert.Equal(0, CAN_FD.CANFD_GetCANGlobalFilter(h, port, ref rfs, ref rfe, ref std, ref ext));
            return new[] { (int)rfs, (int)rfe, (int)std, (int)ext };
        }

        private static ushort Fps(ushort h, byte port)
        {
            ushort fps = 0;
            Assert.Equal(0, CAN_FD.CANFD_GetCANRxFramePerSec(h, port, ref fps));
            return fps;
        }

        private static string[] Command(Form cfg, int option)
        {
            Ui.Select(cfg, "cboConfigOption", option);
            Press(cfg, "btnSend");
            // Each response line is turned into a string so it can be compared as text.
            return Ui.Find<ListBox>(cfg, "lstResponse").Items.Cast<object>().Select(Convert.ToString).ToArray();
        }

        /// <summary>Sends a classic frame from the other port, so that it arrives on `port`.</summary>
        private static void SendTo(ushort h, int port, byte mode, uint id, byte rtr)
        {
            // 3 - port swaps the ports, 1 to 2 and 2 to 1, so the frame is sent by the other port.
            Assert.Equal(0, CAN_FD.CANFD_SetCANTxMsg(h, (byte)(3 - port), mode, id, rtr, 0, 0, new byte[64]));
        }

        /// <summary>Ids of the rows the main window shows for a port after row `before`, once `expected` came and a pause passed.</summary>
        private static string[] Arrived(Session s, int port, int before, int expected)
        {
            // Waits for the expected count, then pumps for 300 ms more, so that extra frames that
            // should not arrive still have time to show.
            Ui.WaitFor(() => s.RxRows(port) >= before + expected, "frames on port " + port);
            Ui.Pump(300);
            // Column 2 of each new receive row holds the ID.
            return Enumerable.Range(before, s.RxRows(port) - before)
                .Select(r => Ui.Cell(s.Main, "dgvRecvMsg_P" + port, r, 2)).ToArray();
        }

        private static ushort Open()
        {
            // Up to eight listed devices fit; only the first is opened, and it must succeed.
            ushort[] pid = new ushort[8];
            uint[] bid = new uint[8];
            CAN_FD.CANFD_ScanDevice();
            CAN_FD.CANFD_ListDevice(pid, bid);
            ushort h;
            Assert.Equal(0, CAN_FD.CANFD_OpenDevice(out h, pid[0], bid[0]));
            return h;
        }
    }
}
