/*
 * Writes text logs into a directory chosen through SetDirectory: a running log that is recreated
 * on each SetDirectory call, a key change log kept across runs, and crash reports named by time.
 * SetDirectory must run first, and until it succeeds Log, LogError and LogKeyChange silently do
 * nothing. After that, every write opens a new StreamWriter in append mode inside one shared lock
 * and disposes it, so no handle stays open between calls and lines from several threads don't
 * interleave. Crash reports copy the whole running log and record the message or exception in
 * LatestMessage and LatestException. When a crash report can't be written, the optional
 * DialogService is told.
 */
using System;
using System.IO;
using System.Globalization;
using LocalisationEditor.LocalisationEditorDialog;

namespace LocalisationEditor
{
    public static class Logger
    {
        /// <summary>
        /// One lock for all three files and for the shared writer field below.
        /// </summary>
        private static readonly object s_lockObj = new object();
        private static string s_logFilePath;
        private static string s_crashFilePath;
        private static string s_changeLogPath;
        /// <summary>
        /// Set only by SetDirectory; while false, Log and every LogError overload return without
        /// writing, but LogCrash still runs.
        /// </summary>
        private static bool s_isFileReady = false;
        private static bool s_isChangeLogReady = false;
        /// <summary>
        /// Shared by every method and reassigned on each write, which is one more reason all writes
        /// happen under s_lockObj.
        /// </summary>
        private static StreamWriter s_writer;
        private const string LogFileName = "Log.txt";
        private const string CrashReportName = "CrashReport-";
        private const string KeyChangeLog = "KeyChangeLog.txt";
        private const string DateTimeFormat = "yyyy-MM-dd_HH-mm-ss";
        private const string FileType = ".txt";
        /// <summary>
        /// Put before each error and crash entry, so the entry starts on its own line under a ruled
        /// heading.
        /// </summary>
        private const string Divider = "\r\n ---------------------------------------- Error ---------------------------------------- \r\n";
        public static string LatestMessage { get; private set; }
        public static Exception LatestException { get; private set; }
        public static IDialogService DialogService { get; set; }

        /// <summary>
        /// Paths are joined with a backslash, e.g. C:\Logs gives C:\Logs\Log.txt,
        /// C:\Logs\KeyChangeLog.txt and crash files whose names start with C:\Logs\CrashReport-.
        /// </summary>
        public static void SetDirectory(string directory)
        {
            s_logFilePath = directory + "\\" + LogFileName;
            s_crashFilePath = directory + "\\" + CrashReportName;
            s_changeLogPath = directory + "\\" + KeyChangeLog;

            try
            {
                // Append false truncates any Log.txt left from an earlier run; the ready flag is
                // set only after the header is written, so if opening fails, text logging stays
                // off.
                using (s_writer = new StreamWriter(s_logFilePath, false))
                {
                    s_writer.WriteLine(DateTime.Now + "\r\n ---------------------------------------- Log start ----------------------------------------");
                    s_isFileReady = true;
                }

                // The change log is only created when absent and never truncated, so key change
                // entries build up across runs; both branches mark it ready.
                if (!File.Exists(s_changeLogPath))
                {
                    File.Create(s_changeLogPath).Dispose();
                    s_isChangeLogReady = true;
                }
                else
                {
                    s_isChangeLogReady = true;
                }
            }
            catch (Exception)
            {
                // Every failure is swallowed and the flags keep whatever was already set, so if
                // Log.txt opened but the change log could not be created, Log works while
                // LogKeyChange stays a no-op.
                return;
            }
        }

        /// <summary>
        /// Appends the message as one line; the lock makes callers on other threads wait instead of
        /// opening the same file at the same time.
        /// </summary>
        public static void Log(string message)
        {
            if (s_isFileReady)
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_logFilePath, true))
                    {
                        s_writer.WriteLine(message);
                    }
                }
            }
        }

        /// <summary>
        /// The leading Divider makes errors stand out among plain Log lines.
        /// </summary>
        public static void LogError(string message)
        {
            if (s_isFileReady)
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_logFilePath, true))
                    {
                        s_writer.WriteLine(Divider + message);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the exception's ToString, which holds its type, message, stack trace and any
        /// inner exception.
        /// </summary>
        public static void LogError(Exception e)
        {
            if (s_isFileReady)
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_logFilePath, true))
                    {
                        s_writer.WriteLine(Divider + e);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the message and the exception on separate lines, followed by a blank line.
        /// </summary>
        public static void LogError(string message, Exception e)
        {
            if (s_isFileReady)
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_logFilePath, true))
                    {
                        s_writer.WriteLine($"{Divider}{message}\r\n{e}\r\n");
                    }
                }
            }
        }

        /// <summary>
        /// Writes a new crash file holding the whole running log followed by the error, named by
        /// UTC time to the second, e.g. CrashReport-2020-01-31_14-05-09.txt. The log is read under
        /// the lock, so no Log call holds it open meanwhile. This read sits outside the try, so if
        /// SetDirectory never ran or Log.txt is missing, the exception propagates to the caller.
        /// </summary>
        public static void LogCrash(string message, Exception e)
        {
            string logText;
            lock (s_lockObj)
            {
                logText = File.ReadAllText(s_logFilePath);
            }
            LatestMessage = message;
            LatestException = e;
            try
            {
                lock (s_lockObj)
                {
                    // Append mode means two crashes in the same second share one file, with the
                    // second report following the first.
                    using (s_writer = new StreamWriter(s_crashFilePath + DateTime.UtcNow.ToString(DateTimeFormat, CultureInfo.InvariantCulture) + FileType, true))
                    {
                        s_writer.WriteLine($"{logText}{Divider}{message}\r\n{e}\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                // Without a DialogService the failure passes silently; the caller never sees this
                // exception.
                DialogService?.ShowDialog(new DialogData() { DialogText = "Logger could not create a crash report \r\n\r\n" + ex.Message});
            }
        }

        /// <summary>
        /// Works like the message overload but leaves LatestMessage as it was; reading Log.txt can
        /// throw to the caller in the same way.
        /// </summary>
        public static void LogCrash(Exception e)
        {
            string logText;
            lock (s_lockObj)
            {
                logText = File.ReadAllText(s_logFilePath);
            }
            LatestException = e;
            try
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_crashFilePath + DateTime.UtcNow.ToString(DateTimeFormat, CultureInfo.InvariantCulture) + FileType, true))
                    {
                        s_writer.WriteLine($"{logText}{Divider}{e}\r\n");
                    }
                }
                
            }
            catch (Exception ex)
            {
                DialogService?.ShowDialog(new DialogData() { DialogText = "Logger could not create a crash report \r\n\r\n" + ex.Message });
            }
        }

        /// <summary>
        /// Leaves LatestException as it was, and adds no line break after the message beyond the
        /// one WriteLine adds.
        /// </summary>
        public static void LogCrash(string message)
        {
            string logText;
            lock (s_lockObj)
            {
                logText = File.ReadAllText(s_logFilePath);
            }
            LatestMessage = message;
            try
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_crashFilePath + DateTime.UtcNow.ToString(DateTimeFormat, CultureInfo.InvariantCulture) + FileType, true))
                    {
                        s_writer.WriteLine(logText + Divider + message);
                    }
                }
                
            }
            catch (Exception ex)
            {
                DialogService?.ShowDialog(new DialogData() { DialogText = "Logger could not create a crash report \r\n\r\n" + ex.Message });
            }
        }

        /// <summary>
        /// Appends raw text to KeyChangeLog.txt under the same lock as the other logs;
        /// ResxFileWriter passes multi-line entries that name the file and the deleted key.
        /// </summary>
        public static void LogKeyChange(string message)
        {
            if (s_isChangeLogReady)
            {
                lock (s_lockObj)
                {
                    using (s_writer = new StreamWriter(s_changeLogPath, true))
                    {
                        s_writer.WriteLine(message);
                    }
                }
            }
        }
    }
}
