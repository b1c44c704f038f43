using System;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;

namespace Logger
{
    public class LogHelper
    {
        /// <summary>
        /// Each lock serializes writers of one log kind within this process; LogInfo and LogError
        /// both take Lck_Error, so they also wait on each other.
        /// </summary>
        private static object Lck_OutMsg = new object();
        private static object Lck_InMsg = new object();
        private static object Lck_Error = new object();

        // Write an info line to the daily log file
        public static void LogInfo(string Msg, bool IsWrite)
        {
            // When IsWrite is false the call does nothing, not even creating the log folder.
            if (IsWrite == true)
            {
                string baseDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                // Creating the folder outside the lock is harmless because CreateDirectory does
                // nothing when the folder already exists.
                if (! Directory.Exists(baseDir + "log"))
                {
                    Directory.CreateDirectory(baseDir + "log");
                }
                lock(Lck_Error)
                {
									// Opening in append mode creates the file if missing; the name
									// starts with an eight-digit year-month-day stamp, so each day
									// gets its own file.
									using (var myStream = new StreamWriter(baseDir + "log" + Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyyMMdd") + "loginfo.txt", true))
									{
										myStream.WriteLine(DateTime.Now.ToString() + ">" + Msg);
                        
									}
                }
            }
        }

          // Create error Log.
        public static void LogError(string FileName, string Msg)
        {
            lock(Lck_Error)
            {
							// The caller picks the path, and every call appends one line to it.
							using (var myStream = new StreamWriter(FileName, true))
							{
								myStream.WriteLine(Msg);
							}
            }
        }

        //Create incoming message log
        public static void LogIncomingMsg(string FileName, string msg, Encoding en)
        {
            lock(Lck_InMsg)
            {
							// The caller's Encoding is used to write the appended line.
							using (var myStream = new StreamWriter(FileName, true, en))
							{
								myStream.WriteLine(msg);
							}
            }
        }

        //Create Outgoing Message Log

        public static void LogOutGoingMsg(string FileName, string msg, Encoding en)
        {
            lock(Lck_OutMsg)
            {
							using (var myStream = new StreamWriter(FileName, true, en))
							{
								myStream.WriteLine(msg);
							}
            }
        }
    }
}
