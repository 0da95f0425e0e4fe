/*
 * Checks main window behaviour beyond connecting: the module alive poll, language switching stored
 * in Language.xml, the About box and Exit, and the files for the send lists and received data.
 * Tests that touch shared files restore them in finally. Language.xml is set back to EN, and
 * temporary .ini and .txt files get random names under the temp folder and are deleted. A file
 * dialog is answered by giving Session's Dialogs a path before clicking the menu item that opens
 * it. Messages the window shows are read back from Dialogs.LastMessage or Messages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CAN_FD_Net;
using I_7565_FD_Utility;
using Xunit;

namespace I7565FDUtility.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ModuleAlive_ThirdFailedPollDisconnects()
        {
            using (Session s = new Session())
            {
                // The module stops answering: its handle is closed behind the program's back.
                CAN_FD.CANFD_CloseDevice(s.Main.CANFD_DEVID);
                // Nothing is called here: the window polls the module on its own, and after three
                // failed polls it disconnects and shows the message. The wait is therefore bounded
                // at 5000 ms.
                Ui.WaitFor(() => !s.Main.SelectedDeviceOpen, "the disconnect", 5000);
                Assert.Equal("Fail to connect with module.", s.Dialogs.LastMessage);
                // The counter stops at 3, the poll that triggered the disconnect.
                Assert.Equal(3, s.Main.ModuleAliveCnt);
                Assert.True(s.Menu("tspConnect").Enabled);
            }
        }

        [Fact]
        public void Language_ChangesCaptions_AndIsRememberedForNextStart()
        {
            string file = App.app.Path + "Language.xml";
            try
            {
                using (Session s = new Session())
                {
                    // The language items are driven by a mouse-up on the item rather than
                    // PerformClick.
                    Ui.MouseUp(s.Menu("tspLanguage_TC"));
                    Assert.Equal("CAN1 傳送訊息", s["grpSendMsg_P1"].Text);
                    Assert.Equal("檔案", s.Menu("fileToolStripMenuItem").Text);
                    // Under TC the Send button keeps its English caption.
                    Assert.Equal("Send", s["btnSendMsg_P1_Send"].Text);
                    Assert.True(s.Menu("tspLanguage_TC").Checked);

                    // Choosing SC unticks TC and writes SC into Language_Init at once, while the
                    // window is still open.
                    Ui.MouseUp(s.Menu("tspLanguage_SC"));
                    Assert.Equal("CAN1 发送消息", s["grpSendMsg_P1"].Text);
                    Assert.False(s.Menu("tspLanguage_TC").Checked);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    Assert.Equal("SC", doc.DocumentElement["Language_Init"].InnerText);
                }
                // A fresh Session starts in SC, read from the file the first Session wrote.
                using (Session s = new Session())
                {
                    Assert.Equal("CAN1 接收消息", s["grpRecvMsg_P1"].Text);
                    Ui.MouseUp(s.Menu("tspLanguage_EN"));
                    Assert.Equal("CAN1 Receive Message", s["grpRecvMsg_P1"].Text);
                }
            }
            finally
            {
                // Language_Init is set back to EN whatever happened, because every Session reads
                // it on start.
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                doc.DocumentElement["Language_Init"].InnerText = "EN";
                doc.Save(file);
            }
        }

        [Fact]
        public void HelpAbout_ShowsNameAndVersion_FileExitEndsProgram()
        {
            using (Session s = new Session())
            {
                string version = null;
                s.Dialogs.Then(d =>
                {
                    version = Ui.Find<Label>(d, "lblVersion").Text;
                    Ui.Click(d, "btnOK");
                });
                // The About box is modal, so PerformClick returns only after the queued action has
                // read the label and clicked OK.
                s.Menu("tspAbout").PerformClick();
                Assert.Equal("Version " + typeof(mainForm).Assembly.GetName().Version, version);
                // The box is kept in the window's private frmAboutBox field, read through
                // Ui.Field.
                Assert.Equal(DialogResult.OK, ((Form)Ui.Field(s.Main, "frmAboutBox")).DialogResult);

                s.Menu("tspExit").PerformClick();
                // Exit disposes the main window while the Session is still in use.
                Assert.True(s.Main.IsDisposed);
            }
        }

        [Fact]
        public void Configuration_SaveAndLoadRoundTripBothSendLists()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                using (Session s = new Session())
                {
                    // The first frame has DL 9, which CAN FD maps to 12 bytes, so its three bytes
                    // come back padded with zeros to twelve.
                    s.AddFrame(1, 0, "123", 1, 9, "11-22-33", "0");
                    s.AddFrame(1, 1, "1ABCDEF", 0, 8, "01-02", "2.5");
                    s.AddFrame(2, 0, "7FF", 0, 3, "FF-EE-DD", "0", 1);
                    s.Dialogs.File(path);
                    s.Menu("tspsaveConfiguration").PerformClick();
                    Assert.StartsWith("Save data into", s.Dialogs.LastMessage);

                    // Both send lists are emptied so that the rows seen after loading can only
                    // come from the file.
                    Ui.Click(s.Main, "btnSendMsg_P1_DelTable");
                    Ui.Click(s.Main, "btnSendMsg_P2_DelTable");
                    s.Dialogs.File(path);
                    s.Menu("tsploadConfiguration").PerformClick();

                    DataGridView p1 = Ui.Find<DataGridView>(s.Main, "dgvSendMsg_P1");
                    Assert.Equal(2, p1.RowCount);
                    Assert.Equal("11-22-33-00-00-00-00-00-00-00-00-00", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 6));
                    // The 29-bit ID of the mode 1 frame is shown zero-padded to eight hex digits.
                    Assert.Equal("01ABCDEF", Ui.Cell(s.Main, "dgvSendMsg_P1", 1, 2));
                    Assert.Equal(2.5, s.Main.CAN1TxFrame[1].Timer);
                    Assert.Equal(0x22, s.Main.CAN1TxFrame[0].DATA[1]);
                    Assert.Equal("7FF", Ui.Cell(s.Main, "dgvSendMsg_P2", 0, 2));
                    // The last AddFrame argument of port 2's frame comes back as its RTR field.
                    Assert.Equal(1, s.Main.CAN2TxFrame[0].RTR);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Port2NeverEnabled_SaveReceivedDataWritesHeaderOnly_LoadFillsBothSendLists()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                using (Session s = new Session(d =>
                {
                    // Port 2 is left disabled for the whole connection.
                    Ui.Find<CheckBox>(d, "chkEnable_P2").Checked = false;
                    Ui.Click(d, "btnConnect");
                }))
                {
                    // Tab index 1 picks port 2, whose receive list is empty, so the file holds
                    // only the quoted header line and an empty line.
                    Ui.Find<TabControl>(s.Main, "tabCtl_CANPort").SelectedIndex = 1;
                    s.Dialogs.File(data);
                    s.Menu("tspsaveReceivedData").PerformClick();
                    Assert.Equal(new[] { "\"     No  MODE    ID(hex)  RTR  FDF  DL    TimeStamp(sec)  DATA\"", "" },
                                 File.ReadAllLines(data));

                    // IDs are decimal in the file: 291 is 0x123 and 511 is 0x1FF. The other keys
                    // are absent, and the load must still accept the file.
                    File.WriteAllText(config, "[ModuleName]\nName=I-7565-FD\n[CAN1_TxNum]\nTxNum=1\n[CAN1_Tx0]\nID=291\n" +
                                              "[CAN2_TxNum]\nTxNum=1\n[CAN2_Tx0]\nID=511\n");
                    s.Dialogs.File(config);
                    s.Menu("tsploadConfiguration").PerformClick();
                    // No message at all: port 2 being disabled does not stop its send list from
                    // being filled.
                    Assert.Null(s.Dialogs.LastMessage);
                    Assert.Equal("123", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 2));
                    Assert.Equal("1FF", Ui.Cell(s.Main, "dgvSendMsg_P2", 0, 2));
                }
            }
            finally
            {
                File.Delete(data);
                File.Delete(config);
            }
        }

        [Fact]
        public void Configuration_LoadRefusesOtherModule_ReadsSectionsAndKeysInAnyCase()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                using (Session s = new Session())
                {
                    // A file for another module, or one with a bad value, leaves the send list as it was.
                    s.AddFrame(1, 0, "456", 0, 8, "01", "0");
                    // The first file names another module. The second claims two frames, and the
                    // second of those has a non-numeric ID.
                    foreach (string rejected in new[] { "[ModuleName]\nName=Other\n[CAN1_TxNum]\nTxNum=1\n[CAN1_Tx0]\nID=291\n",
                                                        "[ModuleName]\nName=I-7565-FD\n[CAN1_TxNum]\nTxNum=2\n[CAN1_Tx0]\nID=291\n[CAN1_Tx1]\nID=x\n" })
                    {
                        File.WriteAllText(path, rejected);
                        s.Dialogs.File(path);
                        s.Menu("tsploadConfiguration").PerformClick();
                        // Rejection is all or nothing: the 456 row added before stays the only
                        // one, in both the grid and the frame array.
                        Assert.Equal(1, Ui.Find<DataGridView>(s.Main, "dgvSendMsg_P1").RowCount);
                        Assert.Equal("456", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 2));
                        Assert.Equal(0x456u, s.Main.CAN1TxFrame[0].ID);
                    }
                    // The other-module file gives the fixed text, and the bad value adds one more
                    // message, two in all.
                    Assert.Equal("Illegal configuration file", s.Dialogs.Messages[0]);
                    Assert.Equal(2, s.Dialogs.Messages.Count);

                    // Section and key names in any case, and spaces around the equals sign, are
                    // accepted; ID 291 shows as 123.
                    File.WriteAllText(path, "[modulename]\nNAME = I-7565-FD\n\n[can1_txnum]\ntxnum=1\n[Can1_Tx0]\nmode=0\nId=291\nstrdlc=1\ndata=05\nd0=5\n");
                    s.Dialogs.File(path);
                    s.Menu("tsploadConfiguration").PerformClick();
                    Assert.Equal("123", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 2));
                    Assert.Equal("05", Ui.Cell(s.Main, "dgvSendMsg_P1", 0, 6));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
