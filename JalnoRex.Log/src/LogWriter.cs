/*
 * Keeps two independent static append-mode text logs, a system one and a user one, each opened
 * when its path property is set. Setting a path checks it, stores it, then reopens the matching
 * writer, emptying an existing file that is larger than LogSize. Write calls add a time stamp and
 * flush every line, and do nothing until a writer exists. Errors in opening and writing are
 * swallowed, so only bad paths or sizes throw into callers.
 */
using System;
using System.IO;
namespace JalnoRex.Log
{
    public class LogWriter
    {
        private static string userLogPath;
        private static string systemLogPath;
        private static StreamWriter systemLogWriter;
        private static StreamWriter userLogWriter;

        public LogWriter()
        {

        }

        /// <summary>
        /// 0xA00000 is 10,485,760 bytes; it is checked only when a log is opened, so an open file
        /// can grow past it.
        /// </summary>
        private static int logSize = 0xA00000; //10 Mb
        public static int LogSize
        {
            get { return logSize; }
            set 
            {
                // Zero is allowed and makes any non-empty file be emptied on the next open.
                if (value < 0)
                    throw new ArgumentException("LogSize can't be less then 0");
                logSize = value;
            }
        }

        public static string SystemLogPath
        {
            get { return systemLogPath; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("Log path can't be empty");
                if (!Path.IsPathRooted(value))
                    throw new ArgumentException("Path should be rooted");
                // The path is stored before opening, so the getter returns it even if opening
                // fails.
                systemLogPath = value;
                InitSystemLogger(value);
            }
        }

        public static string UserLogPath
        {
            get { return userLogPath; }
            set 
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("Log path can't be empty");
                if (!Path.IsPathRooted(value))
                    throw new ArgumentException("Path should be rooted");
                userLogPath = value;
                InitUserLogger(value);
            }
        }

        static void InitSystemLogger(string path)
        {
            // The previous writer is closed first, so its file can be opened again; a failure after
            // that leaves the closed writer, and writes quietly go nowhere.
            try
            {
                if (systemLogWriter != null)
                    systemLogWriter.Close();
                FileInfo info = new FileInfo(path);
                if (!info.Exists)
                {
                    // Create returns an open stream; disposing it releases the file, and Refresh
                    // makes Length read the new size of zero.
                    info.Create().Dispose();
                    info.Refresh();
                }
                // With the default limit, a 10,485,761-byte file is deleted and recreated empty
                // before appending.
                if (info.Length > LogSize)
                {
                    info.Delete();
                    info.Create().Dispose();
                }                    
                // Opening in append mode keeps earlier lines.
                systemLogWriter = new StreamWriter(path, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Follows the same steps as InitSystemLogger, for the user writer and its field.
        /// </summary>
        static void InitUserLogger(string path)
        {
            try
            {
                if (userLogWriter != null)
                    userLogWriter.Close();
                FileInfo info = new FileInfo(path);
                if (!info.Exists)
                {
                    info.Create().Dispose();
                    info.Refresh();
                }
                if (info.Length > LogSize)
                {
                    info.Delete();
                    info.Create().Dispose();
                }
                userLogWriter = new StreamWriter(path, true);
            }
            catch (Exception)
            {
            }
        }

        public static void WriteSystemLog(string message)
        {
            if (systemLogWriter == null)
                return;
            try
            {
                // TimeOfDay prints like 14:03:27.1230000, then milliseconds follow, giving
                // "14:03:27.1230000:123 ==>> text"; the two reads of Now can differ slightly.
                systemLogWriter.WriteLine(DateTime.Now.TimeOfDay + ":" + DateTime.Now.TimeOfDay.Milliseconds + " ==>> " + message);
                // Flushing after each line puts it in the file without waiting for Close.
                systemLogWriter.Flush();
            }
            catch (Exception)
            {
            }
        }
        public static void WriteUserLog(string message)
        {
            if (userLogWriter == null)
            {
                return;
            }
            try
            {
                userLogWriter.WriteLine(DateTime.Now.TimeOfDay + ":" + DateTime.Now.TimeOfDay.Milliseconds + " ==>> " + message);
                userLogWriter.Flush();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Closes both writers.
        /// </summary>
        public static void Close()
        {
            // The fields keep their references after closing, so the null checks in the write
            // methods still pass.
            if (userLogWriter != null)
                userLogWriter.Close();
            if (systemLogWriter == null)
                return;
            systemLogWriter.Close();
            systemLogWriter.Dispose();
        }

    }
}
