/*
 * Writes log messages and capture records to daily text files from one background task, so callers
 * only enqueue. About once a second the loop drains MessagesQueue into the day's log file and
 * CaptureQueue into one file per capture folder. DoStop only requests cancellation: the loop keeps
 * making passes until one writes nothing, so queued lines are flushed before the task ends.
 * DoLogMessage and DoCaptureRecord drop input once a stop is requested or the task has finished.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TagTracker
{
    public class tLogWriter
    {
        private Task task;
        private CancellationTokenSource cts;

        public ConcurrentQueue<string> MessagesQueue;
        public ConcurrentQueue<tCaptureRecord> CaptureQueue;

        public tLogWriter()
        {
            cts = new CancellationTokenSource();
            MessagesQueue = new ConcurrentQueue<string>();
            CaptureQueue = new ConcurrentQueue<tCaptureRecord>();
            // Created but not started; DoStart starts it.
            task = new Task(obj => LogWriterThread(), typeof(Program).Assembly.GetName().Name + ".LogWriter", cts.Token, TaskCreationOptions.LongRunning);
        }

        public void DoStart() { task.Start(); }
        public void DoStop() { cts.Cancel(); }

        /// <summary>
        /// Returns true for a created task that has not been started yet.
        /// </summary>
        public bool IsAlive() { if (task == null) { return false; } return !task.IsCompleted; }
        public void DoWait() { while (IsAlive()) { System.Windows.Forms.Application.DoEvents(); } }

        public void DoLogMessage(string AMessage)
        {
            try { if ((!cts.IsCancellationRequested) && IsAlive()) { MessagesQueue.Enqueue(AMessage); } } catch { }
        }

        public void DoCaptureRecord(string ACaptureFolderName, string ARecord)
        {
            try { if ((!cts.IsCancellationRequested) && IsAlive()) { CaptureQueue.Enqueue(new tCaptureRecord(ACaptureFolderName, ARecord)); } } catch { }
        }

        /// <summary>
        /// Log files go in a folder per year under application data; the file name inside adds the
        /// date.
        /// </summary>
        private string GetLogsPath(DateTime ATime) { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Velnoria" + Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar + "Logs" + Path.DirectorySeparatorChar + ATime.Year.ToString(); }
        /// <summary>
        /// AReaderDesc is used as-is as one folder level, between the desktop capture folder and
        /// the year folder.
        /// </summary>
        private string GetCapturePath(DateTime ATime, string AReaderDesc) { return Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Path.DirectorySeparatorChar + "Velnoria Tag Tracker Capture" + Path.DirectorySeparatorChar + AReaderDesc + Path.DirectorySeparatorChar + ATime.Year.ToString(); }

        private void LogWriterThread()
        {
            // Record whether the last pass wrote anything; the loop condition uses them to keep
            // flushing after cancellation until a pass finds nothing or fails.
            bool F_LogData = false;
            bool F_CaptureData = false;
            do
            {
                for (int i = 0; i < 20; i++) // 1000 ms 
                {
                    // Cancellation cuts the wait short so the final flush starts promptly.
                    if (cts.IsCancellationRequested) { break; }
                    System.Threading.Thread.Sleep(50);
                }

                F_LogData = false;

                // Log Messages

                try
                {
                    // The first dequeue decides whether this pass logs; the rest of the queue is
                    // drained below into the same file.
                    if (MessagesQueue.TryDequeue(out string message))
                    {
                        F_LogData = true;
                        DateTime CurrentTime = DateTime.Now;
                        string LogsPath = GetLogsPath(CurrentTime);
                        // Every message in one batch gets this timestamp, the time of writing
                        // rather than of enqueueing.
                        string TimeStr = CurrentTime.ToString("yyyy.MM.dd HH:mm:ss");

                        DirectoryInfo dir = new DirectoryInfo(LogsPath);
                        if (!dir.Exists) { dir.Create(); }
                        // One file per day, named by the yyyy_MM_dd pattern and appended to.
                        string fn = LogsPath + Path.DirectorySeparatorChar + CurrentTime.ToString("yyyy_MM_dd") + ".txt";

                        List<string> tmsg = new List<string>();
                        tmsg.Add(TimeStr + " " + message);

                        while (MessagesQueue.TryDequeue(out message)) { tmsg.Add(TimeStr + " " + message); }
                        tDiskWriter.DoAppendListStrings(tmsg, fn);
                    }
                }
                catch
                {
                    // Clearing the flag means that after a stop request a failed pass lets the
                    // loop end; the dequeued lines are not retried.
                    F_LogData = false;
                }

                // Log Capture

                F_CaptureData = false;
                
                try
                {
                    if (CaptureQueue.TryDequeue(out tCaptureRecord record))
                    {
                        F_CaptureData = true;
                        DateTime CurrentTime = DateTime.Now;
                        // The batch may hold several readers' records: each goes to the file in
                        // its own CaptureFolderName, in the order received.
                        Dictionary<string, List<string>> tmsg = new Dictionary<string, List<string>>();
                        do
                        {
                            if (!tmsg.ContainsKey(record.CaptureFolderName)) { tmsg.Add(record.CaptureFolderName, new List<string>()); }
                            tmsg[record.CaptureFolderName].Add(record.Record);
                        }
                        while (CaptureQueue.TryDequeue(out record));

                        foreach (KeyValuePair<string, List<string>> capture in tmsg)
                        {
                            // All folders in one batch use the same time, so they land in the same
                            // day's file names.
                            string CapturePath = GetCapturePath(CurrentTime, capture.Key);

                            DirectoryInfo dir = new DirectoryInfo(CapturePath);
                            if (!dir.Exists) { dir.Create(); }
                            string fn = CapturePath + Path.DirectorySeparatorChar + CurrentTime.ToString("yyyy_MM_dd") + ".txt";

                            tDiskWriter.DoAppendListStrings(capture.Value, fn);
                        }
                    }
                }
                catch
                {
                    F_CaptureData = false;
                }
            }
            while (F_LogData || F_CaptureData || (!cts.IsCancellationRequested));
        }
    }

    /// <summary>
    /// Pairs one capture line with the folder name that picks its output file.
    /// </summary>
    public class tCaptureRecord
    {
        public string CaptureFolderName;
        public string Record;

        public tCaptureRecord(string ACaptureFolderName, string ARecord) { CaptureFolderName = ACaptureFolderName; Record = ARecord; }
    }
}
