using System;

namespace I_7565_FD_Utility
{
    public class Global
    {
        /// <summary>
        /// Filter files are checked against this name plus "_CANID_Filter".
        /// </summary>
        public static string DeviceName = "I-7565-FD";
        public Global()
        { }
    }
    public class CANTxFrame
    {
        public byte MODE;
        public uint ID;
        public byte RTR;
        public byte FDF;
        public byte DLC;
        public string strDLC;
        public byte[] DATA;
        public string strDATA;
        public double Timer;
        public byte Status;
        public uint HWSendCnt;
        public System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        public CANTxFrame()
        {
            MODE = 0;
            ID = 0;
            RTR = 0;
            FDF = 0;
            DLC = 0;
            strDLC = "";
            // 64 bytes holds the largest CAN FD payload.
            DATA = new byte[64];
            strDATA = "";
            Timer = 0;
            Status = 0;
            for (int i = 0; i < 64; i++)
            {
                DATA[i] = 0;
            }
            HWSendCnt = 0;
        }

        /// <summary>
        /// The copy is shallow, so the clone shares the DATA array and the Stopwatch with the
        /// original.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CANRxFrame
    {
        public bool MsgValid;
        public uint Num;
        public uint ID;
        public uint Time_Sec;
        public uint Time_uSec;
        public double Time_MaxDiff;
        public double Time_MinDiff;

        public CANRxFrame()
        {
            MsgValid = false;
            Num = 0;
            ID = 0;
            Time_Sec = 0;
            Time_uSec = 0;
            Time_MaxDiff = 0;
            // Seeded high rather than at 0, so the starting value does not stand in as the
            // smallest difference.
            Time_MinDiff = 9.999999e6;
        }
    }

    public class CANFilterListFrame
    {
        /// <summary>
        /// These hold the masked hex text shown in the grids. CANID_Start and CANID_End hold the
        /// unmasked parsed values.
        /// </summary>
        public string str_canid_start;
        public string str_canid_end;
        public UInt32 CANID_Start;
        public UInt32 CANID_End;

        public CANFilterListFrame()
        {
            str_canid_start = "0";
            str_canid_end = "0";
            CANID_Start = 0;
            CANID_End = 0;
        }

        /// <summary>
        /// Every field is a string or an integer, so the memberwise copy shares nothing that can
        /// change.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

}
