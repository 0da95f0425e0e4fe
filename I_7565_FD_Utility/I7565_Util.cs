/*
 * Holds shared helpers and plain data records for the utility: the device name, the program
 * folder, a small INI reader, and record types for frames to send, received-frame statistics and
 * CAN ID filter ranges. IniFiles keeps only a file name and rereads the whole file on every
 * ReadString call. The record classes only set defaults in their constructors. Their Clone methods
 * use MemberwiseClone, which makes a shallow copy.
 */
using System;
using System.IO;

namespace I_7565_FD_Utility
{
    public class Global
    {
        /// <summary>
        /// Prefix of the Name value that the filter-file loader expects under [FileName], giving
        /// "I-7565-FD_CANID_Filter".
        /// </summary>
        public static string DeviceName = "I-7565-FD";
        public Global()
        { }
    }
    /// <summary>
    /// Status codes of a send-list row; the names are what the Status column shows.
    /// </summary>
    public enum CANTxStatus
    {
        NONE = 0,
        Sending = 1,
        HWSendStart = 2,
        HWSending = 3
    }

    public class App
    {
        /// <summary>
        /// Single shared instance, created when the type is first used, so Path is computed once.
        /// </summary>
        public static App app = new App();

        /// <summary>
        /// The program's folder, ending with a path separator.
        /// </summary>
        public string Path;

        public App()
        {
            Path = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory is not relied on to end with a separator; appending one lets callers
            // add a file name directly.
            if (!Path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                Path += System.IO.Path.DirectorySeparatorChar;
            }
        }
    }

    /// <summary>
    /// Reads values from an INI file. Section and key names match case-insensitively.
    /// </summary>
    public class IniFiles
    {
        private string FileName;

        public IniFiles(string fileName)
        {
            FileName = fileName;
        }

        public string ReadString(string Section, string Key, string Default)
        {
            // A missing file gives the same result as a missing key.
            if (!File.Exists(FileName))
            {
                return Default;
            }

            // Lines before the first section header are ignored because this starts false.
            bool inSection = false;
            foreach (string rawLine in File.ReadAllLines(FileName))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Every header line resets the flag, so a repeated section is searched again
                    // and keys under other sections never match.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection)
                {
                    int pos = line.IndexOf('=');
                    // pos > 0 skips lines without '=' and lines whose key part is empty.
                    if (pos > 0 && string.Equals(line.Substring(0, pos).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The value is everything after the first '=', trimmed, so "CID1 = 291"
                        // gives "291".
                        return line.Substring(pos + 1).Trim();
                    }
                }
            }
            return Default;
        }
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
            // 64 bytes is the largest CAN FD payload.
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

        public Object Clone()
        {
            // Shallow copy: the clone shares this frame's DATA array and Stopwatch.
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
            // Starts at 9.999999e6 rather than 0.
            Time_MinDiff = 9.999999e6;
        }
    }

    /// <summary>
    /// One CAN ID range as numbers plus the hex text shown in the grids. The filter loader fills
    /// both forms.
    /// </summary>
    public class CANFilterListFrame
    {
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

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

}
