using System;
using System.IO;

namespace libCommon
{
    public class libLogHelper
    {
        public enum LOGFor { Error, Log }

        private static readonly object _lock = new object();                            // UI线程和工作线程共用
        private string _logPath = "";                                                   // 日志文件夹全路径
        private LOGFor _logFor;

        /// <summary>
        /// The folder lies under the program's folder. Errors and the log go to separate files,
        /// one of each per day.
        /// </summary>
        public libLogHelper(string folder, LOGFor logFor)
        {
            _logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            _logFor = logFor;
        }
        public void WriteLine(string text)
        {
            DateTime now = DateTime.Now;
            string fileName = now.ToString("yyyy-MM-dd") + (_logFor == LOGFor.Error ? "_error" : "") + ".log";
            lock (_lock)
            {
                libCommon.CreateFolder(_logPath);
                File.AppendAllText(Path.Combine(_logPath, fileName), now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }
    }
}
