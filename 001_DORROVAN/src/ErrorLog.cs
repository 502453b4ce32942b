using System;
using System.IO;

namespace DORROVAN
{
    /// <summary>
    /// Appends a time-stamped line to error.log beside the program.
    /// </summary>
    public static class ErrorLog
    {
        private static readonly object s_lock = new object();

        public static void Log(string message)
        {
            try
            {
                lock (s_lock)
                {
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
