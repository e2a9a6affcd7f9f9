using System;
using System.IO;

namespace Twitterer
{
    /// <summary>
    /// Summary description for FileHandling.
    /// </summary>
    class FileHandling
    {
        /// <summary>
        /// Appends one timestamped line to logfile.txt in the current working directory, which may
        /// differ from the executable's folder. It also echoes the message to the console.
        /// </summary>
        public static void WriteToLogFile(string message)
        {
            // Any I/O failure is reported to the console and swallowed, so logging never throws to
            // the caller.
            try
            {
                string logFileName = "logfile.txt";

                // get the current directory and create a filePath variable to it
                string workDir = Directory.GetCurrentDirectory();

                // create the full filename for the logfile
                logFileName = workDir + "\\" + logFileName;

                // open the logfile to append
                // The file is closed on each call, so every message is flushed before returning.
                using (StreamWriter logFile = File.AppendText(logFileName))
                {
                    logFile.WriteLine(DateTime.Now + " : " + message);
                }

                Console.WriteLine(message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR : Cannot add (" + message + ") to logfile");
                Console.WriteLine("Exception : " + ex);
            }
        }
     }
}
