/*
 * Declares the native entry points of a CAN FD adapter library, CAN_FD.dll, so managed code can
 * call them directly. The calls form a sequence around one device handle. First scan for devices,
 * then list them into caller-supplied PID and BID arrays. Pass one PID/BID pair to
 * CANFD_OpenDevice, which returns the handle through its out parameter. Every later query,
 * configuration, transmit and receive call takes that handle and usually a CAN port number.
 * CANFD_CloseDevice ends the sequence. Most calls return an Int32 status code that callers must
 * check, because failures come back as return values and are not raised as exceptions.
 */
using System;
using System.Runtime.InteropServices;
namespace CAN_FD_Net
{
    /// <summary>
    /// A static holder with no state of its own, so the handle from CANFD_OpenDevice is owned by
    /// the caller until CANFD_CloseDevice. Arrays marked [In, Out] must be allocated by the caller
    /// before the call, and the native side writes its results into them. Parameters passed by ref
    /// must be assigned in C# before the call, while out parameters need not be. No CharSet or
    /// CallingConvention is given, so the platform default applies to every import.
    /// </summary>
    public class CAN_FD
    {
        #region Module Function
        /// <summary>
		/// To Get DLL Version
		/// </summary>
		/// <returns>DLL Version</returns>
        [DllImport("CAN_FD.dll")]
        public static extern uint CANFD_GetDllVersion();
        /// <summary>
		/// To Scan device
		/// </summary>
		/// <returns>Current Device Counter</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_ScanDevice();
        /// <summary>
		/// To List device
		/// </summary>
		/// <param name="o_wPID">Device PID Get from API</param>
        /// <param name="o_dwBID">Device BID Get from API</param>
        /// <returns>Current Device Counter</returns>
        [DllImport("CAN_FD.dll")]
        public static extern byte CANFD_ListDevice([In, Out] UInt16[] o_wPID, [In, Out] UInt32[] o_dwBID);
        /// <summary>
		/// To Open or Connect Device
		/// </summary>
        /// <param name="o_wDevice_id">Device Handle</param>
		/// <param name="i_wpid">Product ID</param>
		/// <param name="i_wbid">Board or Device Serial No</param>
		/// <returns>ERR_PID , ERR_BID or ERR_OPENED</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_OpenDevice(out UInt16 o_wDevice_id, UInt16 i_wpid, UInt32 i_wbid);
        /// <summary>
		/// To Close Device
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <returns>ERR_NOT_OPENED , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_CloseDevice(UInt16 i_wDevice_id);
        /// <summary>
		///  Get Firmware Version
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
        /// <param name="o_wFwVer">Firmware Version</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetFwVer(UInt16 i_wDevice_id, ref UInt16 o_wFwVer);
        /// <summary>
		///  Get INIT pin state
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
        /// <param name="o_bStatus">FALSE=Low / TRUE=High</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetINITPinStatus(UInt16 i_wDevice_id, out byte o_bStatus);
        /// <summary>
		///  Get Current CAN Port OP_Mode
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
        /// <param name="o_wEnable">CAN_ENABLE / CAN_DISABLE</param>
        /// <param name="o_wBusMode">CAN_NobelMODE / CAN_FDMODE</param>
        /// <param name="o_wISOMode">CAN_ctrlModeISO / CAN_ctrlModeNonISO</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANOPMode(UInt16 i_wDevice_id, byte i_byCANPort, out UInt16 o_wEnable, out UInt16 o_wBusMode, out UInt16 o_wISOMode);
        /// <summary>
		///  Get CAN Controller Status
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
        /// <param name="o_dwCANStatus">CAN Controller Status</param>
        /// <param name="o_dwErrCnt">CAN Controller Error Counter</param>
        /// <param name="o_dwBufStatus">CAN Controller Buffer Status</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANStatus(UInt16 i_wDevice_id, byte i_byCANPort, ref UInt32 o_dwCANStatus, ref UInt32 o_dwErrCnt, ref UInt32 o_dwBufStatus);
        /// <summary>
		///  Get CAN Controller Baud Rate
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
        /// <param name="o_dwArbitrBR">Arbitration Phase Buad Rate</param>
        /// <param name="o_dwDataBR">Data Phase Baud Rate</param>
        /// <param name="o_wArbitrBRSP">Arbitration Phase Buad Rate Sample Point</param>
        /// <param name="o_wDataBRSP">Data Phase Buad Rate Sample Point</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANADBaudRate(UInt16 i_wDevice_id, byte i_byCANPort, out UInt32 o_dwArbitrBR, out UInt32 o_dwDataBR, out UInt16 o_wArbitrBRSP, out UInt16 o_wDataBRSP);
        /// <summary>
		///  Get CAN Controller Global Filter
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_byRejectRFS">Reject Remote Frame with Standard ID info</param>
        /// <param name="o_byRejectRFE">Reject Remote Frame with Extend ID info</param>
        /// <param name="o_wSTDFIDListSize">Rx Buffer STD_ID list Size</param>
        /// <param name="o_wEXTFIDListSize">Rx Buffer EXT_ID list Size</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANGlobalFilter(UInt16 i_wDevice_id, byte i_byCANPort, ref byte o_byRejectRFS, ref byte o_byRejectRFE, ref UInt16 o_wSTDFIDListSize, ref UInt16 o_wEXTFIDListSize);
        /// <summary>
		///  Get CAN Controller STD_ID Filter
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_wSTDFID1">Device Standard ID Filter 1</param>
        /// <param name="o_wSTDFID2">Device Standard ID Filter 2</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANSTDIDFilter(UInt16 i_wDevice_id, byte i_byCANPort, [In, Out] UInt16[] o_wSTDFID1, [In, Out] UInt16[] o_wSTDFID2);
        /// <summary>
		///  Get CAN Controller EXT_ID Filter
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_dwEXTFID1">Device Extend ID Filter 1</param>
        /// <param name="o_dwEXTFID2">Device Extend ID Filter 2</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANEXTIDFilter(UInt16 i_wDevice_id, byte i_byCANPort, [In, Out] UInt32[] o_dwEXTFID1, [In, Out] UInt32[] o_dwEXTFID2);
        /// <summary>
		///  Get Currnet CAN Rx Frames Per Sec
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_wRxFPS">Rx Frames Per Sec Get from API</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANRxFramePerSec(UInt16 i_wDevice_id, byte i_byCANPort, ref UInt16 o_wRxFPS);
        /// <summary>
		///  Get Current Hardware Transmit mode
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_byMode">Hardware Transmit mode : 0=unlimit,1=Period,2=count</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANHWSendMode(UInt16 i_wDevice_id, byte i_byCANPort, ref byte o_byMode);
        /// <summary>
		///  Get Current Rx Message Count in Rx Buffer
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_dwCount">Rx message Count</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANRxMsgCount(UInt16 i_wDevice_id, byte i_byCANPort, ref UInt32 o_dwCount);
        /// <summary>
		///  Get Rx Message from buffer
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="o_byType">Frame type in Buffer, 0=Fullmatch,1=clssmatch, 2=Received in Buffer</param>
        /// <param name="o_byMode">1=Single Mode, 3=queued Mode</param>
        /// <param name="o_dwID">Frame CAN ID</param>
        /// <param name="o_byRTR">Remote Frame</param>
        /// <param name="o_byFDF">Frame Format, 0=Nobel mode / 1=FD Mode</param>
        /// <param name="o_byDlen">byte Count (1~8) or (1~64)</param>
        /// <param name="o_byData">Data byte Array</param>
        /// <param name="o_dw_TimeStamp_s">Timestamp S</param>
        /// <param name="o_dw_TimeStamp_us">Timestamp uS</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_GetCANRxMsg(UInt16 i_wDevice_id, byte i_byCANPort, ref byte o_byType, ref byte o_byMode, ref UInt32 o_dwID, ref byte o_byRTR, ref byte o_byFDF, ref byte o_byDlen, [In, Out] byte[] o_byData, ref UInt32 o_dw_TimeStamp_s, ref UInt32 o_dw_TimeStamp_us);
        /// <summary>
		///  Set Serial No
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_dwSN">Serial No</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetSN(UInt16 i_wDevice_id, UInt32 i_dwSN);
        /// <summary>
		///  Set LED Control Mode
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byLEDMode">0=Blinking, 1=Fixed</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_ACCESS , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetLEDMode(UInt16 i_wDevice_id, byte i_byLEDMode);
        /// <summary>
		///  Set LED State
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byLEDState">0=On, 1=Off</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_ACCESS , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetLEDState(UInt16 i_wDevice_id, byte i_byLEDState);
        /// <summary>
		///  Set CAN Controller ReInitialize
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANReInitialize(UInt16 i_wDevice_id, byte i_byCANPort);
        /// <summary>
		///  Set CAN Controller OP_Mode
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_wEnable">CAN_ENABLE or CAN_DISABLE</param>
        /// <param name="i_wBusMode">CAN_NobelMODE or CAN_FDMODE</param>
        /// <param name="i_wISOMode">CAN_ctrlModeISO or CAN_ctrlModeNonISO</param>
        /// <returns>ERR_NOT_OPENED ERR_ACCESS, ERR_PORT , NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANOPMode(UInt16 i_wDevice_id, byte i_byCANPort, UInt16 i_wEnable, UInt16 i_wBusMode, UInt16 i_wISOMode);
        /// <summary>
		///  Set CAN Controller Baud Rate
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_dwArbitrBR">Arbitration Phase Buad Rate</param>
        /// <param name="i_dwDataBR">Data Phase Baud Rate</param>
        /// <param name="i_wArbitrBRSP">Arbitration Phase Buad Rate Sample Point</param>
        /// <param name="i_wDataBRSP">Data Phase Buad Rate Sample Point</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANADBaudRate(UInt16 i_wDevice_id, byte i_byCANPort, UInt32 i_dwArbitrBR, UInt32 i_dwDataBR, UInt16 i_wArbitrBRSP, UInt16 i_wDataBRSP);
        /// <summary>
		///  Set CAN Controller Global Filter
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_byRejectRFS">0=Rx Standard ID Filter by List 1-2,1=Filter everything</param>
        /// <param name="i_byRejectRFE">0=Rx Extend ID Filter by List 1-2,1=Filter everything</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANGlobalFilter(UInt16 i_wDevice_id, byte i_byCANPort, byte i_byRejectRFS, byte i_byRejectRFE);
        /// <summary>
		///  Set CAN Controller STD_ID Filter
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_wSTDFIDListSize">Standard ID filter List Size : 0~2</param>
        /// <param name="i_wSTDFID1">Standard ID filter List1</param>
        /// <param name="i_wSTDFID2">Standard ID filter List2</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANSTDIDFilter(UInt16 i_wDevice_id, byte i_byCANPort, UInt16 i_wSTDFIDListSize, [In, Out] UInt16[] i_wSTDFID1, [In, Out] UInt16[] i_wSTDFID2);
        /// <summary>
		///  Set CAN Controller EXT_ID Filter
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_wEXTFIDListSize">Extend ID filter List Size : 0~2</param>
        /// <param name="i_dwEXTFID1">Extend ID filter List1</param>
        /// <param name="i_dwEXTFID2">Extend ID filter List2</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANEXTIDFilter(UInt16 i_wDevice_id, byte i_byCANPort, UInt16 i_wEXTFIDListSize, [In, Out] UInt32[] i_dwEXTFID1, [In, Out] UInt32[] i_dwEXTFID2);
        /// <summary>
		///  Set CAN Controller Hardware Transmit mode
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_byMode">Hardware Transmit mode : 0=unlimit,1=Period,2=count</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANHWSendMode(UInt16 i_wDevice_id, byte i_byCANPort, byte i_byMode);
        /// <summary>
		///  Set CAN Controller Hardware Transmit Msg
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_byMode">Hardware Transmit mode : 0=unlimit,1=Period,2=count</param>
        /// <param name="i_dwID">Frame CAN ID</param>
        /// <param name="i_byRTR">Remote Frame</param>
        /// <param name="i_byFDF">Frame format, 0=Nobel mode / 1=FD Mode</param>
        /// <param name="i_byDlen">byte Count (1~8) or (1~64)</param>
        /// <param name="i_byData">Data byte Array</param>
        /// <param name="i_dwPeriod">Transmit Period , default=0~30000 mS</param>
        /// <param name="i_dwCounter">Transmit Counter</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANHWSendMsg(UInt16 i_wDevice_id, byte i_byCANPort, byte i_byMode, UInt32 i_dwID, byte i_byRTR, byte i_byFDF, byte i_byDlen, [In, Out] byte[] i_byData, UInt32 i_dwPeriod, UInt32 i_dwCounter);
        /// <summary>
		///  Set CAN Controller Transmit Msg
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
		/// <param name="i_byCANPort">CAN_Port number</param>
		/// <param name="i_byMode">Transmit mode : TX_SINGLE or TX_QUEUED</param>
        /// <param name="i_dwID">Frame CAN ID</param>
        /// <param name="i_byRTR">Remote Frame</param>
        /// <param name="i_byFDF">Frame format, 0=Nobel mode / 1=FD Mode</param>
        /// <param name="i_byDlen">byte Count (1~8) or (1~64)</param>
        /// <param name="i_byData">Data byte Array</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_SetCANTxMsg(UInt16 i_wDevice_id, byte i_byCANPort, byte i_byMode, UInt32 i_dwID, byte i_byRTR, byte i_byFDF, byte i_byDlen, [In, Out] byte[] i_byData);
        /// <summary>
		///  Reset Module all CAN to default
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_ResetModule(UInt16 i_wDevice_id);
        /// <summary>
		///  Reset Module by WatchDog Timer 1 sec Timeout
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_ResetModuleWDT(UInt16 i_wDevice_id);
        /// <summary>
		///  Clear RxBuffer
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
        /// <param name="i_byCANPort">CAN Port Number</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_ClearCANRxBuf(UInt16 i_wDevice_id, byte i_byCANPort);
        /// <summary>
		///  Clear TxBuffer
		/// </summary>
		/// <param name="i_wDevice_id">Device Handle</param>
        /// <param name="i_byCANPort">CAN Port Number</param>
        /// <returns>ERR_NOT_OPENED, ERR_PARM , ERR_PORT, ERR_ACCESS,NO_ERROR</returns>
        [DllImport("CAN_FD.dll")]
        public static extern Int32 CANFD_ClearCANTxBuf(UInt16 i_wDevice_id, byte i_byCANPort);
        #endregion
    }
}
