/*
 * Appends timestamped lines to per-day files in the application's startup folder, named from the
 * product name and the date with a .log, .err or .dbg extension. The static OutFlag decides
 * whether LOGOUT, DBGOUT and DBGOUT_HEX write anything, while ERROUT writes regardless. Each
 * writer formats its message first and then does the file work while holding a mutex: mDBGMutex
 * for the debug file and mLGGMutex for the log and error files. Calls from several threads
 * therefore append whole lines one at a time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace BLib
{
    class CLog
    {
        /// <summary>
        /// These mutexes are unnamed, so they order writers within this process only.
        /// </summary>
        static private Mutex mDBGMutex = new Mutex();
        static private Mutex mLGGMutex = new Mutex();

        /// <summary>
        /// ALL equals LogOnly plus DbgOnly in value, but the writers compare against single values
        /// rather than testing bits.
        /// </summary>
        public enum OUTFLAG : int
        {
            None = 0,
            LogOnly = 1,
            DbgOnly = 2,
            ALL = 3,
        }

        static public void LOGOUT(string msg)
        {
            string sFilePath;
            string sMessage;
            DateTime Now = DateTime.Now;

            // Writes only for LogOnly or ALL, so with the default LogOnly this writer is active
            // and the debug writers are not.
            if (OutFlag == OUTFLAG.None || OutFlag == OUTFLAG.DbgOnly)
            {
                return;
            }

            sMessage = String.Format("[{0:D2}:{1:D2}:{2:D2}:{3:D3}] ", Now.Hour, Now.Minute, Now.Second, Now.Millisecond);
            // Now is read once, so the file name and the time stamp come from the same instant,
            // even if the call then waits on the mutex.
            sFilePath = Application.StartupPath+"\\" + Application.ProductName + "_" + string.Format("{0:D4}{1:D2}{2:D2}", Now.Year, Now.Month, Now.Day) + ".log";
            sMessage += msg;
            // The exists/create/append sequence runs under the mutex so that two threads cannot
            // both try CreateNew on the same file; it is released even when the file fails.
            mLGGMutex.WaitOne();
            try
            {
                if (!File.Exists(sFilePath))
                {
                    FileStream fs = new FileStream(sFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                StreamWriter sw = new StreamWriter(sFilePath, true);
                try
                {
                    sw.WriteLine(sMessage);
                }
                finally
                {
                    if (sw != null) sw.Dispose();
                }
            }
            finally
            {
                mLGGMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Has no OutFlag check, so errors are recorded even when OutFlag is None. It shares
        /// mLGGMutex with LOGOUT, so error writes and log writes wait on each other even though
        /// they go to different files.
        /// </summary>
        static public void ERROUT(string msg)
        {
            string sFilePath;
            string sMessage;
            DateTime Now = DateTime.Now;

            // Unlike the other writers, this stamp has no space before the message.
            sMessage = String.Format("[{0:D2}:{1:D2}:{2:D2}:{3:D3}]", Now.Hour, Now.Minute, Now.Second, Now.Millisecond);
            sFilePath = Application.StartupPath + "\\" + Application.ProductName + "_" + string.Format("{0:D4}{1:D2}{2:D2}", Now.Year, Now.Month, Now.Day) + ".err";
            sMessage += msg;
            mLGGMutex.WaitOne();
            try
            {
                if (!File.Exists(sFilePath))
                {
                    FileStream fs = new FileStream(sFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                StreamWriter sw = new StreamWriter(sFilePath, true);
                try
                {
                    sw.WriteLine(sMessage);
                }
                finally
                {
                    if (sw != null) sw.Dispose();
                }
            }
            finally
            {
                mLGGMutex.ReleaseMutex();
            }
        }
        static public void DBGOUT(string msg)
        {
            string sFilePath;
            string sMessage;
            DateTime Now = DateTime.Now;

            if (OutFlag == OUTFLAG.None || OutFlag == OUTFLAG.LogOnly)
            {
                return;
            }

            sMessage = String.Format("[DEBUG {0:D2}:{1:D2}:{2:D2}:{3:D3}] ", Now.Hour, Now.Minute, Now.Second, Now.Millisecond);
            sFilePath = Application.StartupPath + "\\" + Application.ProductName + "_" + string.Format("{0:D4}{1:D2}{2:D2}", Now.Year, Now.Month, Now.Day) + ".dbg";
            sMessage += msg;
            mDBGMutex.WaitOne();
            try
            {
                if (!File.Exists(sFilePath))
                {
                    FileStream fs = new FileStream(sFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                StreamWriter sw = new StreamWriter(sFilePath, true);
                try
                {
                    sw.WriteLine(sMessage);
                }
                finally
                {
                    if (sw != null) sw.Dispose();
                }
            }
            finally
            {
                mDBGMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Writes the first size bytes of data as a hex dump under a column header, so size must
        /// not exceed data.Length. Every sixteenth byte starts a new indented row and each byte
        /// adds " XX". For example, 18 bytes give one row of 16 and one row of 2, and a size of 0
        /// writes only the header.
        /// </summary>
        static public void DBGOUT_HEX(byte[] data, int size)
        {
            string sFilePath;
            string sMessage;
            string sHex = "";
            DateTime Now = DateTime.Now;

            if (OutFlag == OUTFLAG.None || OutFlag == OUTFLAG.LogOnly)
            {
                return;
            }

            sMessage = String.Format("[DEBUG {0:D2}:{1:D2}:{2:D2}:{3:D3}] ", Now.Hour, Now.Minute, Now.Second, Now.Millisecond);
            sFilePath = Application.StartupPath + "\\" + Application.ProductName + "_" + string.Format("{0:D4}{1:D2}{2:D2}", Now.Year, Now.Month, Now.Day) + ".dbg";
            for (int index = 0; index < size; index++)
            {
                if (index % 16 == 0)
                {
                    sHex += "\r\n                    ";
                }
                sHex += string.Format(" {0:X2}", data[index]);
            }
            sMessage += "00 01 02 03 04 05 06 07 08 09 10 11 12 13 14 15\r\n                     -----------------------------------------------"+sHex;
            mDBGMutex.WaitOne();
            try
            {
                if (!File.Exists(sFilePath))
                {
                    FileStream fs = new FileStream(sFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                StreamWriter sw = new StreamWriter(sFilePath, true);
                try
                {
                    sw.WriteLine(sMessage);
                }
                finally
                {
                    if (sw != null) sw.Dispose();
                }
            }
            finally
            {
                mDBGMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Sends the same text to the log and debug files. Each call applies its own OutFlag check,
        /// so the text appears in both with ALL and in neither with None.
        /// </summary>
        static public void ALOGOUT(string msg)
        {
            LOGOUT(msg);
            DBGOUT(msg);
        }
        /// <summary>
        /// This field is public and writable at run time, and each writer reads it on entry, so a
        /// new value applies from the next call.
        /// </summary>
        static public OUTFLAG OutFlag = OUTFLAG.LogOnly;
    }
}
