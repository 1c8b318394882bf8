/*
 * Appends one timestamped, level-tagged line per call to EMLog.txt in the application's base
 * folder; the exception path can also show the message in an error box.
 */
using System;
using System.IO;

namespace EMLoggerOp
{
    /// <summary>
    /// 日志：每条记录带时间和级别，追加到程序目录下的日志文件
    /// </summary>
    public class EMLogger
    {
        public static string LogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EMLog.txt");

        public static void LogWarnSystemOperation(string msg)
        {
            WriteLine("WARN", msg);
        }

        public static void LogDebugInfo(string msg)
        {
            WriteLine("DEBUG", msg);
        }

        /// <summary>
        /// showMsg 为 true 时同时弹出错误提示
        /// </summary>
        public static void LogException(string msg, bool showMsg)
        {
            WriteLine("ERROR", msg);

            if (showMsg)
            {
                EMUtils.EMMsg.ShowError(msg, "Error");
            }
        }

        private static void WriteLine(string level, string msg)
        {
            // Each call opens, appends to and closes the file, creating it if absent; I/O errors
            // are not caught here.
            File.AppendAllText(LogFilePath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, msg, Environment.NewLine));
        }
    }
}
