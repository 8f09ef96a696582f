/*
 * Writes SDK log lines into one folder, alternating between OpenAPISDK1.log and OpenAPISDK2.log.
 * WriteLine only puts the message on a queue shared by all instances and pulses a shared monitor.
 * A single background thread drains that queue, replaces line breaks and writes through
 * GetOpenSDKWriter, which picks a file on first use and switches to the other file once the
 * current one grows past the size limit. An access-denied error stops all further writing, while
 * any other error drops only the line that failed.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Collections;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    /// <summary>
    /// SDKログをファイルに出力するクラスです。
    /// </summary>
    public class SDKWriter
    {
        /// <summary>
        ///ロギング用ファイル名（その1）
        /// </summary>
        private const string FILE1 = "OpenAPISDK1.log";
        /// <summary>
        /// ロギング用ファイル名（その2）
        /// </summary>
        private const string FILE2 = "OpenAPISDK2.log";

        /// <summary>
        /// Static, so only the first SDKWriter constructed starts a thread; later instances enqueue
        /// into the same s_JobQueue.
        /// </summary>
        private static Thread s_LogWriteThread = null;
        /// <summary>
        /// Guards the open and rotate logic in GetOpenSDKWriter, and is also the monitor for Pulse
        /// and Wait between WriteLine and the writer thread.
        /// </summary>
        private static readonly object syncObject = new object();
        private static Queue s_JobQueue = Queue.Synchronized(new Queue());


        private string m_LogFolderPath;
        /// <summary>
        /// The limit in bytes, converted from the megabyte count passed to the constructor.
        /// </summary>
        private long m_MaxSize;
        private bool m_Stop;
        private StreamWriter m_Writer;
        /// <summary>
        /// True while OpenAPISDK2.log is the file being written; rotation flips it to choose the
        /// other file.
        /// </summary>
        private bool m_File2Active;
        

        /// <summary>
        /// ロギングファイル出力用フォルダへのパス
        /// </summary>
        public string LogFolderPath
        {
            get { return m_LogFolderPath; }
            set { m_LogFolderPath = value; }
        }


        /// <summary>
        /// 指定したフォルダパスとファイルサイズ上限でデフォルトのインスタンスを初期化します。
        /// </summary>
        public SDKWriter(string folderPath, long maxSize)
        {
            m_Stop = false;
            try
            {
                // A relative folderPath is resolved against the process's current directory.
                if (!Path.IsPathRooted(folderPath))
                {
                    m_LogFolderPath = Path.GetFullPath(folderPath);
                }
                else
                {
                    m_LogFolderPath = folderPath;
                }
                if (!Directory.Exists(m_LogFolderPath))
                {
                    Directory.CreateDirectory(m_LogFolderPath);
                }
                // maxSize is taken as megabytes, so 5 becomes 5 × 1024 × 1024 = 5,242,880 bytes.
                m_MaxSize = maxSize * 1024 * 1024;
            }
            catch (Exception e)
            {
                // The failure is only reported on the console; construction carries on and the
                // thread is still started.
                Console.WriteLine("SDKWriter Error: It failed in making the SDK log file."+e.Message);
            }
            if (s_LogWriteThread == null)
            {
                s_LogWriteThread = new Thread(new ThreadStart(LogWriteThread));
                s_LogWriteThread.Name = "OpenAPISDK LogWrite";
                s_LogWriteThread.IsBackground = true;
                s_LogWriteThread.Start();
            }
        }


        /// <summary>
        /// ログを出力します。出力が停止されている場合は出力しません。
        /// </summary>
        /// <param name="message">出力情報</param>
        public void WriteLine(string message)
        {
            // Once m_Stop is set, messages are dropped here instead of being queued.
            if (m_Stop)
            {
                return;
            }
            s_JobQueue.Enqueue(message);
            lock (syncObject)
            {
                Monitor.Pulse(syncObject);
            }
        }

        /// <summary>
        /// ライターを返却する。
        /// </summary>
        /// <returns></returns>
        private StreamWriter GetOpenSDKWriter()
        {
            lock (syncObject)
            {
                if (m_Writer == null)
                {
                    // FILE1 is used when it is missing or within the limit. If FILE1 is over,
                    // FILE2 is used when it is missing or within the limit. If both are over, the
                    // one with the older LastWriteTime is deleted and reused, so the newer full
                    // file survives. With a 1 MB limit, FILE1 at 1.2 MB and FILE2 at 0.3 MB means
                    // appending resumes in FILE2 with m_File2Active true.
                    string targetFile = m_LogFolderPath + Path.DirectorySeparatorChar + FILE1;
                    if (File.Exists(targetFile))
                    {
                        FileInfo finfo1 = new FileInfo(targetFile);
                        if (finfo1.Length > m_MaxSize)
                        {
                            targetFile = m_LogFolderPath + Path.DirectorySeparatorChar + FILE2;
                            m_File2Active = true;
                            if (File.Exists(targetFile))
                            {
                                FileInfo finfo2 = new FileInfo(targetFile);
                                if (finfo2.Length > m_MaxSize)
                                {
                                    if (finfo2.LastWriteTime > finfo1.LastWriteTime)
                                    {
                                        targetFile = m_LogFolderPath + Path.DirectorySeparatorChar + FILE1;
                                        m_File2Active = false;
                                    }
                                    else
                                    {
                                        targetFile = m_LogFolderPath + Path.DirectorySeparatorChar + FILE2;
                                        m_File2Active = true;
                                    }
                                    File.Delete(targetFile);
                                }
                            }
                        }
                    }
                    // FileMode.Append creates the file if it is missing or was deleted above.
                    // FileShare.ReadWrite lets other processes read the log while it is open, and
                    // AutoFlush sends each line to the file at once. What Encoding.Default means
                    // depends on the runtime.
                    m_Writer = new StreamWriter(new FileStream(targetFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.Default);
                    m_Writer.AutoFlush = true;
                }
                else if (m_Writer.BaseStream.Length > m_MaxSize)
                {
                    // The size is checked before each write, so a file can end up over the limit
                    // by the last line written. Rotation closes the current file and opens the
                    // other one with FileMode.Create, which truncates it and discards its old
                    // contents.
                    m_Writer.Dispose();
                    m_Writer = null;
                    string targetFile = m_LogFolderPath + Path.DirectorySeparatorChar;
                    if (m_File2Active)
                    {
                        targetFile = targetFile + FILE1;
                        m_File2Active = false;
                    }
                    else
                    {
                        targetFile = targetFile + FILE2;
                        m_File2Active = true;
                    }
                    m_Writer = new StreamWriter(new FileStream(targetFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.Default);
                    m_Writer.AutoFlush = true;
                }
            }
            return m_Writer;
        }

        private void LogWriteThread()
        {
            // The outer loop ends only once m_Stop is set and the thread has been woken again.
            while(!m_Stop)
            {
                while(s_JobQueue.Count>0)
                {
                    string log = (string)s_JobQueue.Peek();
                    // Only Environment.NewLine sequences are replaced, to keep each message on one
                    // line; on Windows that sequence is "\r\n", so a lone "\n" is left in place.
                    log = log.Replace(Environment.NewLine, " ");
                    try
                    {
                        StreamWriter writer = GetOpenSDKWriter();
                        writer.WriteLine(log);
                        // The line is dequeued only after a successful write.
                        s_JobQueue.Dequeue();
                    }
                    catch(UnauthorizedAccessException e)
                    {
                        // On an access error the line stays queued, ErrorWriter records the
                        // failure, and m_Stop makes WriteLine drop any further messages.
                        System.Diagnostics.Trace.WriteLine("File Write Error:" + e.Message);
                        ErrorWriter.WriteLine("LogThread", null, e);
                        m_Stop = true;
                        break;
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine("File Write Error:" + e.Message);
                        // Any other error drops the line, so the queue keeps moving.
                        s_JobQueue.Dequeue();
                    }
                }
                lock (syncObject)
                {
                    Monitor.Wait(syncObject);
                }
            }
        }
    }
}
