/*
 * Runs a short self-test against the first CAN FD module found. It lists the scanned modules,
 * opens the first one and sets both ports to the same mode and baud rates. It then queues a
 * classic frame and an FD frame on port 1, prints whatever port 2 has received, prints the
 * firmware and driver versions, and closes the device. Every driver call goes through Check, so
 * the steps after a failed call never run.
 */
using System;
using CAN_FD_Net;

// A caller's first steps with CAN_FD_Net: find a module, set up both ports, send a classic and
// an FD frame from port 1, read them back on port 2, show the versions, close.
class Program
{
    /// <summary>
    /// Passes a zero return code through. A non-zero code is printed in hex and ends the process
    /// with exit code 1.
    /// </summary>
    static int Check(string call, int iRet)
    {
        if (iRet != 0)
        {
            Console.WriteLine("{0} error, iRet=0x{1:X}", call, iRet);
            Environment.Exit(1);
        }
        return iRet;
    }

    static int Main()
    {
        int count = CAN_FD.CANFD_ScanDevice();
        Console.WriteLine("Modules found: {0}", count);
        if (count <= 0)
        {
            return 1;
        }

        // The arrays are sized from the scan count before ListDevice fills them. Entry 0 in each
        // array describes the module that is opened below.
        UInt16[] pid = new UInt16[count];
        UInt32[] bid = new UInt32[count];
        CAN_FD.CANFD_ListDevice(pid, bid);
        for (int i = 0; i < count; i++)
        {
            Console.WriteLine("  PID 0x{0:X4}  SN {1}", pid[i], bid[i]);
        }

        UInt16 handle;
        Check("CANFD_OpenDevice", CAN_FD.CANFD_OpenDevice(out handle, pid[0], bid[0]));

        for (byte port = 1; port <= 2; port++)
        {
            UInt32 arb, data;
            UInt16 arbSP, dataSP;
            // Enabled, CAN FD, ISO; 500 kbps arbitration and 2 Mbps data phase.
            Check("CANFD_SetCANOPMode", CAN_FD.CANFD_SetCANOPMode(handle, port, 1, 1, 0));
            // The current rates are read first only to obtain the sample points. Those are handed
            // back unchanged while both rates are replaced.
            Check("CANFD_GetCANADBaudRate", CAN_FD.CANFD_GetCANADBaudRate(handle, port, out arb, out data, out arbSP, out dataSP));
            Check("CANFD_SetCANADBaudRate", CAN_FD.CANFD_SetCANADBaudRate(handle, port, 500000, 2000000, arbSP, dataSP));
        }

        // Classic frame: 11-bit id 0x123, DLC 8. FD frame: 29-bit id 0x1ABCDEF, DLC code 9 (12 bytes).
        byte[] tx = new byte[64];
        // Each byte holds its index plus one, so a received payload is easy to recognise. The
        // 12-byte FD frame, for example, carries 01 through 0C.
        for (int i = 0; i < tx.Length; i++)
        {
            tx[i] = (byte)(i + 1);
        }
        Check("CANFD_SetCANTxMsg", CAN_FD.CANFD_SetCANTxMsg(handle, 1, 0, 0x123, 0, 0, 8, tx));
        Check("CANFD_SetCANTxMsg", CAN_FD.CANFD_SetCANTxMsg(handle, 1, 1, 0x1ABCDEF, 0, 1, 9, tx));

        // Maps a DLC code (0 to 15) to a payload length in bytes. For example, code 9 gives 12 and
        // code 15 gives 64.
        byte[] dlc2len = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };
        UInt32 rxCount = 0;
        // The count is read once, right after the two frames are queued. The loop then reads
        // exactly that many frames.
        Check("CANFD_GetCANRxMsgCount", CAN_FD.CANFD_GetCANRxMsgCount(handle, 2, ref rxCount));
        Console.WriteLine("Port 2 received {0} frames", rxCount);
        for (UInt32 n = 0; n < rxCount; n++)
        {
            byte type = 0, mode = 0, rtr = 0, fdf = 0, dlc = 0;
            UInt32 id = 0, sec = 0, usec = 0;
            byte[] rx = new byte[64];
            Check("CANFD_GetCANRxMsg", CAN_FD.CANFD_GetCANRxMsg(handle, 2, ref type, ref mode, ref id, ref rtr, ref fdf, ref dlc, rx, ref sec, ref usec));
            // The dlc value indexes dlc2len, so it must lie in 0 to 15. usec is padded to six
            // digits, so sec 3 with usec 4500 prints as 3.004500.
            Console.WriteLine("  {0,-8} ID {1:X} FDF {2} DL {3,2}  {4}  at {5}.{6:000000} s",
                              mode == 0 ? "11-bit" : "29-bit", id, fdf, dlc2len[dlc],
                              BitConverter.ToString(rx, 0, dlc2len[dlc]), sec, usec);
        }

        UInt16 fwVer = 0;
        Check("CANFD_GetFwVer", CAN_FD.CANFD_GetFwVer(handle, ref fwVer));
        uint dllVer = CAN_FD.CANFD_GetDllVersion();
        // Both versions are stored as major times 100 plus minor. For example, 102 prints as
        // v1.02.
        Console.WriteLine("Firmware v{0}.{1:00}, driver v{2}.{3:00}", fwVer / 100, fwVer % 100, dllVer / 100, dllVer % 100);

        Check("CANFD_CloseDevice", CAN_FD.CANFD_CloseDevice(handle));
        return 0;
    }
}
