/*
 * Exercises the CAN_FD_Net wrapper directly, without the utility's windows. It covers changing the
 * serial number, the LED and INIT pin calls, the watchdog reset, hardware repeat sending, and the
 * example console program. Each test opens the first listed device through Open, then resets and
 * closes it in finally, so a module changed by a failing test does not carry its settings into the
 * next test. Return codes are compared with the numeric codes named above the class.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using CAN_FD_Net;
using Xunit;

namespace I7565FDUtility.Tests
{
    // CAN_FD_Net called directly against the stand-in (codes: 2 ERR_BID, 4 ERR_NOT_OPENED, 5 ERR_PORT, 6 ERR_PARM).
    public class LibraryTests
    {
        const ushort Pid = 0x7565;

        /// <summary>
        /// Scans, lists into arrays sized to the scan count, and opens the first entry. It returns
        /// the handle, with the serial number (the listed board id) passed out; every step must
        /// succeed or the test fails.
        /// </summary>
        static ushort Open(out uint sn)
        {
            int count = CAN_FD.CANFD_ScanDevice();
            Assert.True(count >= 1);
            ushort[] pid = new ushort[count];
            uint[] bid = new uint[count];
            Assert.Equal(count, CAN_FD.CANFD_ListDevice(pid, bid));
            sn = bid[0];
            ushort h;
            Assert.Equal(0, CAN_FD.CANFD_OpenDevice(out h, pid[0], sn));
            return h;
        }

        [Fact]
        public void ExampleProgram_ReceivesClassicAndFdFrameOnPort2_AndPrintsVersions()
        {
            // Loads the example assembly by name and gets its static Main whether public or not.
            // Invoke passes no arguments, so that Main must take no parameters.
            MethodInfo main = Assembly.Load("CANFDExample").GetType("Program", true)
                .GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            // Console output goes into a StringWriter and is restored in finally, even if Main
            // throws.
            Console.SetOut(output);
            object rc;
            try { rc = main.Invoke(null, null); }
            finally { Console.SetOut(stdout); }

            string text = output.ToString();
            // Invoke returns the exit code boxed, and it must equal the int 0.
            Assert.Equal(0, rc);
            Assert.Contains("Port 2 received 2 frames", text);
            // The patterns pin down the example's print layout: ID width, FDF flag, data length
            // and dash-separated bytes. They cover one 11-bit classic frame of 8 bytes and one
            // 29-bit FD frame of 12 bytes.
            Assert.Matches(@"11-bit +ID 123 FDF 0 DL  8  01-02-03-04-05-06-07-08 ", text);
            Assert.Matches(@"29-bit +ID 1ABCDEF FDF 1 DL 12  01-02-03-04-05-06-07-08-09-0A-0B-0C ", text);
            Assert.Contains("Firmware v1.02", text);
        }

        [Fact]
        public void SetSN_ListedAndOpenedByNewSerialOnly()
        {
            uint sn;
            ushort h = Open(out sn), again;
            // The new serial is the old one plus 1000, so the two can be told apart in the list.
            uint newSn = sn + 1000;
            try
            {
                Assert.Equal(0, CAN_FD.CANFD_SetSN(h, newSn));
                ushort[] pid = new ushort[1];
                uint[] bid = new uint[1];
                CAN_FD.CANFD_ListDevice(pid, bid);
                Assert.Equal(newSn, bid[0]);
                Assert.Equal(0, CAN_FD.CANFD_CloseDevice(h));
                // After the change the old serial is no longer found, giving code 2, a bad board
                // id.
                Assert.Equal(2, CAN_FD.CANFD_OpenDevice(out again, Pid, sn));
                Assert.Equal(0, CAN_FD.CANFD_OpenDevice(out h, Pid, newSn));
            }
            finally
            {
                if (CAN_FD.CANFD_OpenDevice(out again, Pid, newSn) == 0)
                    h = again;                        // closed by a failed step: reopen to restore
                // The original serial is written back before closing, so later Open calls list the
                // module under it again.
                CAN_FD.CANFD_SetSN(h, sn);
                CAN_FD.CANFD_CloseDevice(h);
            }
        }

        [Fact]
        public void LedModeAndState_TakeZeroAndOne_RefuseTwo_InitPinLow_DllVersion()
        {
            uint sn;
            ushort h = Open(out sn);
            try
            {
                // Both setters share the (handle, byte) signature and the same rule: 0 and 1
                // succeed, and 2 returns 6, a bad parameter.
                foreach (Func<ushort, byte, int> set in new Func<ushort, byte, int>[] { CAN_FD.CANFD_SetLEDMode, CAN_FD.CANFD_SetLEDState })
                {
                    Assert.Equal(0, set(h, 0));
                    Assert.Equal(0, set(h, 1));
                    Assert.Equal(6, set(h, 2));
                }
                byte pin = 0xFF;
                Assert.Equal(0, CAN_FD.CANFD_GetINITPinStatus(h, out pin));
                Assert.Equal(0, pin);
                Assert.Equal(100u, CAN_FD.CANFD_GetDllVersion());
            }
            finally
            {
                // Reset and close run even when an assert above failed.
                CAN_FD.CANFD_ResetModule(h);
                CAN_FD.CANFD_CloseDevice(h);
            }
        }

        [Fact]
        public void ResetModuleWDT_BringsChangedPortsBackToDefaults()
        {
            uint sn, arb, data;
            ushort h = Open(out sn), enable, bus, iso, arbSP, dataSP;
            try
            {
                for (byte port = 1; port <= 2; port++)
                {
                    // Each port is moved off its defaults: bus mode 0, non-ISO 1, rates
                    // 250000/1000000 and sample points 8000.
                    Assert.Equal(0, CAN_FD.CANFD_SetCANOPMode(h, port, 0, 0, 1));
                    Assert.Equal(0, CAN_FD.CANFD_SetCANADBaudRate(h, port, 250000, 1000000, 8000, 8000));
                }
                Assert.Equal(0, CAN_FD.CANFD_ResetModuleWDT(h));
                for (byte port = 1; port <= 2; port++)
                {
                    Assert.Equal(0, CAN_FD.CANFD_GetCANOPMode(h, port, out enable, out bus, out iso));
                    // After the watchdog reset every port reads enabled, bus mode 1 and non-ISO 0
                    // again, with rates of 500000/2000000.
                    Assert.Equal(new ushort[] { 1, 1, 0 }, new[] { enable, bus, iso });
                    Assert.Equal(0, CAN_FD.CANFD_GetCANADBaudRate(h, port, out arb, out data, out arbSP, out dataSP));
                    Assert.Equal(new uint[] { 500000, 2000000 }, new[] { arb, data });
                }
            }
            finally
            {
                CAN_FD.CANFD_ResetModule(h);
                CAN_FD.CANFD_CloseDevice(h);
            }
        }

        [Fact]
        public void ClearCANTxBuf_StopsHardwareRepeat_RefusesBadPortAndClosedHandle()
        {
            uint sn, before = 0, after = 0;
            ushort h = Open(out sn);
            byte mode = 0;
            try
            {
                // 50 ms period in the stand-in's 0.1 ms units, far more copies than the test waits for.
                Assert.Equal(0, CAN_FD.CANFD_SetCANHWSendMsg(h, 1, 0, 0x321, 0, 0, 8, new byte[64], 500, 100000));
                // Mode 1 starts the repeat on port 1, and reading the mode back confirms it is
                // running.
                Assert.Equal(0, CAN_FD.CANFD_SetCANHWSendMode(h, 1, 1));
                Assert.Equal(0, CAN_FD.CANFD_GetCANHWSendMode(h, 1, ref mode));
                Assert.Equal(1, mode);
                // 120 ms covers two full 50 ms periods (120 / 50 = 2.4), which is why at least two
                // copies are required below.
                Thread.Sleep(120);

                // Clearing the transmit buffer also drops the hardware send mode back to 0.
                Assert.Equal(0, CAN_FD.CANFD_ClearCANTxBuf(h, 1));
                Assert.Equal(0, CAN_FD.CANFD_GetCANHWSendMode(h, 1, ref mode));
                Assert.Equal(0, mode);
                // Copies sent by port 1 are counted on port 2's receive side.
                CAN_FD.CANFD_GetCANRxMsgCount(h, 2, ref before);
                Assert.True(before >= 2, "repeat delivered " + before);
                // A further 300 ms, six periods, with an unchanged count shows the repeat really
                // stopped.
                Thread.Sleep(300);
                CAN_FD.CANFD_GetCANRxMsgCount(h, 2, ref after);
                Assert.Equal(before, after);

                // There is no port 3, so the call returns 5, a bad port.
                Assert.Equal(5, CAN_FD.CANFD_ClearCANTxBuf(h, 3));
            }
            finally
            {
                CAN_FD.CANFD_ResetModule(h);
                CAN_FD.CANFD_CloseDevice(h);
            }
            // Outside finally the handle is already closed, so the call returns 4, not opened.
            Assert.Equal(4, CAN_FD.CANFD_ClearCANTxBuf(h, 1));
        }
    }
}
