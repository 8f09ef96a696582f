/*
 * Appends timestamped lines to a text log under the common application data folder and keeps one
 * older rollover file. The singleton's constructor builds the paths and creates the directory. If
 * the current file exceeds 51200 bytes, it replaces the rollover file with it. Rotation happens
 * only then, once per process, so the file can grow past the limit while running. Every file error
 * is swallowed, so logging never throws to callers.
 */
using System;
using System.IO;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class JobsNotRecordedLog
    {
        /// <summary>
        /// These relative defaults stay in use, resolved against the working directory, if Init
        /// fails before reassigning them.
        /// </summary>
        private static string _logfile = "jobsNotRecorded.log";
        private static string _logfile1 = "jobsNotRecorded1.log";
        private static JobsNotRecordedLog _instance = null;
        private const uint MaxLogSize = 51200;

        /// <summary>
        /// Created lazily without locking, so two threads arriving first at the same time can each
        /// construct an instance and run Init twice.
        /// </summary>
        public static JobsNotRecordedLog Instance => _instance ?? (_instance = new JobsNotRecordedLog());

        private JobsNotRecordedLog()
        {
            Init();
        }

        private void Init()
        {
            try
            {
                if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ElteLix\\HP iMFP\\Logs\\")))
                {
                    Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ElteLix\\HP iMFP\\Logs\\"));
                }

                _logfile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ElteLix\\HP iMFP\\Logs\\jobsNotRecorded.log");
                _logfile1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ElteLix\\HP iMFP\\Logs\\jobsNotRecorded1.log");

                if (File.Exists(_logfile) && new FileInfo(_logfile).Length > MaxLogSize)
                {
                    // The old rollover file is deleted first because File.Copy without overwrite
                    // throws if the target exists.
                    try { File.Delete(_logfile1); } catch (Exception) { }
                    // The current file is deleted only after a successful copy, so a failed copy
                    // leaves it in place.
                    try { File.Copy(_logfile, _logfile1); File.Delete(_logfile); } catch (Exception) { }
                }
            }
            catch
            {
                //This is intentionally left blank since we do not care if logging fails
            }
        }

        public void Append(string s)
        {
            StreamWriter log = null;
            try
            {
                // The file is opened and closed on every call. DateTime.Now writes local time in
                // the current culture's format.
                log = !File.Exists(_logfile) ? new StreamWriter(_logfile) : File.AppendText(_logfile);
                log.WriteLine($"{DateTime.Now}\t{s}");
                log.Close();
            }
            catch
            {
                if (log != null) log.Close();
            }
        }
    }
}
