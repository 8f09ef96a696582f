/*
 * Writes logs to files under BaseFolder, with one subfolder per IP address. The level methods
 * (Fatal through Trace) check m_Level, may rewrite the comment with StringManager, put a LogData
 * on the synchronized queue and pulse syncObject. The background thread started in the constructor
 * drains that queue into one log file per day in each IP folder. OpenAPIMessage works differently:
 * it writes the header, body and MIME files itself, synchronously, into an "msg" subfolder while
 * holding syncObject, and then queues one index line naming those files. syncObject therefore both
 * serializes those message-file writes and acts as the monitor that wakes the writer thread.
 */
using DRADEVIO.OpenAPISDK.Common.StringReplace;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;
using System.Net;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    /// <summary>
    /// ファイルへのログ出力クラス
    /// </summary>
    public class LoggingToFile : LoggingAbstract
    {
        /// <summary>
        /// Shared between the logging callers and the background writer. The writer peeks first
        /// and dequeues the entry once the write has been attempted, whether or not it succeeded.
        /// </summary>
        private Queue m_JobQueue = Queue.Synchronized(new Queue());
        /// <summary>
        /// Root of every path GetLogDirectory builds; it is read on each call, so a change applies
        /// to the next entry or message written.
        /// </summary>
        private string m_BaseFolder = "";
        /// <summary>
        /// Marked as a background thread in the constructor, so it does not keep the process alive.
        /// </summary>
        private Thread m_LogWriteThread;
        private readonly object syncObject = new object();
        
        /// <summary>
        /// 置換文字のマネージャ
        /// </summary>
        private StringManager m_StringManager;
        /// <summary>
        /// Selects how StringManager.Replace rewrites comments and message bodies; every call site
        /// uses it only while m_Level is below LOG_100.
        /// </summary>
        private ReplaceType m_ReplaceType;
    

        /// <summary>
        /// ログ出力先のベースフォルダへのプロパティです
        /// </summary>
        public string BaseFolder
        {
            set
            {
                m_BaseFolder = value;
            }
            get
            {
                return m_BaseFolder;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LoggingToFile()
        {
            m_LogWriteThread = new Thread(new ThreadStart(LogWriteThread));
            m_LogWriteThread.IsBackground = true;
            m_LogWriteThread.Start();
            m_StringManager = new StringManager();
            // Uses m_Level as it stands at construction; nothing in this class recomputes
            // m_ReplaceType when the level changes later.
            SetReplaceType(m_Level);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LoggingToFile()
        {
            m_LogWriteThread.Abort();
        }

        /// <summary>
        /// OpenAPI電文のログ
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="msgname"></param>
        /// <param name="header"></param>
        /// <param name="body"></param>
        /// <param name="mime"></param>
        public override void OpenAPIMessage(string ipaddr, string comment,String msgname,WebHeaderCollection header, string body, string mime)
        {
          
            // Any exception from creating folders or writing files is caught below and reported
            // through Error, so the caller never sees it; that report is itself queued only if
            // m_Level admits Error.
            try
            {
                /*********************************************************
                 *          ファイル出力先ディレクトリを作成
                 *          ベースフォルダ/IP/msg/
                 ********************************************************/
                

                StringBuilder outDir = new StringBuilder();
                //*** IP/ロギング/ ***
                outDir.Append(GetLogDirectory(ipaddr));
                outDir.Append(Path.DirectorySeparatorChar);
                outDir.Append("msg");
              
                // The resulting folder is <BaseFolder>/<ip>/msg. GetLogDirectory has already
                // created BaseFolder, and Directory.CreateDirectory creates the IP and msg levels
                // together when they are missing.
                string dirName = outDir.ToString();
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
                
              //*** 電文ファイル名のプレフィックス出力
                Thread.Sleep(1);
                // Prefix counts 10-millisecond units since midnight: a tick is 100 ns, so dividing
                // by 100000 gives hundredths of a second. At 12:00:00.00 that is 43,200 s × 100 =
                // 4320000; at 00:00:01.23 it is 123, padded to "0000123". Just before midnight it
                // reaches 8639999, so seven digits suffice for a day.
                TimeSpan tc = DateTime.Now - DateTime.Today;
                long ticks = tc.Ticks / 100000;
                String Prefix = ticks.ToString("0000000");

                

                /*********************************************************
                 *          メモ用ログ文字列を作成
                 *          NewJob通信
                 *              Request
                 *              [12345_email_Request.xml]
                 ********************************************************/
                StringBuilder logTxt = new StringBuilder("");

                //***コメント転家
                if (comment != null)
                {
                    logTxt.Append(comment);
                }

                //***電文名コメント転家
                String Name = "";
                // A null msgname leaves Name empty, which gives file names such as
                // "4320000__head.txt".
                if (msgname != null)
                {
                    Name = msgname;
                } 
  

                //*** ヘッダ出力 ***
                lock (syncObject)
                {
                    // syncObject is held across naming and writing, so two concurrent calls cannot
                    // pick the same prefix for files in the same folder.
                    if (header != null && header.Count > 0)
                    {
                        String HeaderFname = null;
                        // The loop exits only once it finds a header file name that does not exist
                        // yet. When the name is taken it rereads the clock, so it keeps looping
                        // until the 10 ms counter moves on. The new Prefix is also used for the
                        // body and MIME files, so all three names of one message stay aligned.
                        while (true)
                        {
                            StringBuilder headFname = new StringBuilder(dirName);
                            headFname.Append(Path.DirectorySeparatorChar);
                            headFname.Append(Prefix);
                            headFname.Append("_");
                            headFname.Append(Name);
                            headFname.Append("_head.txt");

                            if (File.Exists(headFname.ToString()))
                            {
                                //これで回避してしまう詭弁施策。。
                                TimeSpan tcheck = DateTime.Now - DateTime.Today;
                                long tickscheck = tcheck.Ticks / 100000;
                                Prefix = tickscheck.ToString("0000000");
                            }
                            else
                            {
                                // Only the bare file name is kept, because that is what goes into
                                // the index line; the full path is rebuilt below.
                                HeaderFname = Path.GetFileName(headFname.ToString());
                                break;
                            }
                            headFname = null;
                        }

                        StreamWriter writer = File.CreateText(dirName + Path.DirectorySeparatorChar + HeaderFname);
                        try
                        {
                            foreach (String key in header.Keys)
                            {
                                // Each header is written on its own line as "name:value".
                                writer.WriteLine(key + ":" + header[key]);
                            }
                        }
                        finally
                        {
                            writer.Dispose();
                        }
                        // Each file written adds a new indented, bracketed line to the index text,
                        // for example "\r\n                [4320000_NewJob_head.txt]".
                        logTxt.Append("\r\n");
                        logTxt.Append("                [");
                        logTxt.Append(HeaderFname);
                        logTxt.Append("]");
                    }

                    //*** ボディ出力 ***
                    if (body != null && body.Length > 0)
                    {
                        //***置換処理
                        string BodyFname = Prefix +"_"+ Name+"_body.xml";                       
                        
                        // Replacement applies whenever the level is below LOG_100, so at LOG_100
                        // the body is written unchanged.
                        if (m_Level < Level.LOG_100)
                        {
                            body = m_StringManager.Replace(body, m_ReplaceType);
                        }
                        
                        FileStream fs = File.Create(dirName + Path.DirectorySeparatorChar + BodyFname);
                        try
                        {
                            BinaryWriter bw = new BinaryWriter(fs, Encoding.UTF8);
                            try
                            {
                                // The body is turned into UTF-8 bytes and written as a raw byte
                                // array, so the file gets no byte-order mark; the encoding passed
                                // to BinaryWriter plays no part in a byte-array write.
                                byte[] bytes = Encoding.UTF8.GetBytes(body);
                                bw.Write(bytes);
                            }
                            finally
                            {
                                bw.Dispose();
                            }
                        }
                        finally
                        {
                            fs.Dispose();
                        }
                        logTxt.Append("\r\n");
                        logTxt.Append("                [");
                        logTxt.Append(BodyFname);
                        logTxt.Append("]");
                    }

                    //*** Mime出力 ***
                    if (mime != null && mime.Length > 0)
                    {
                        //***置換処理は実施していない

                        string MimeFname = Prefix + "_" + Name + "_mime.txt";

                        StreamWriter writer = File.CreateText(dirName + Path.DirectorySeparatorChar + MimeFname);
                        try
                        {
                            writer.WriteLine(mime);
                        }
                        finally
                        {
                            writer.Dispose();
                        }
                        logTxt.Append("\r\n");
                        logTxt.Append("                [");
                        logTxt.Append(MimeFname);
                        logTxt.Append("]");
                    }

                    //*****************************************
                    // ファイル出力処理の終了を通信ログに記録
                    //*****************************************
                    if (m_Level >= Level.OpenAPIMessage)
                    {
                        //*** 送受信ログデータの登録
                        LogData data = new LogData(Level.OpenAPIMessage, ipaddr,
                                                   logTxt.ToString(), null, DateTime.Now);
                        // Only this index entry depends on the OpenAPIMessage level; the header,
                        // body and MIME files above are written whatever the level is.
                        m_JobQueue.Enqueue(data);
                        // Re-entering syncObject is allowed because this thread already holds it;
                        // Pulse wakes the writer thread if it is waiting in Monitor.Wait.
                        lock (syncObject)
                        {
                            Monitor.Pulse(syncObject);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Error(ipaddr, "Cannot write log.", e);
            }
            
            
        }
        /// <summary>
        /// Fatal レベルのログを出力します。
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="exception"></param>
        public override void Fatal(string ipaddr, string comment, Exception exception)
        {
            // Each level method admits its entry only when m_Level is at or above that method's
            // own level; Fatal is checked here.
            if (m_Level >= Level.Fatal)
            {
                if (m_Level < Level.LOG_100)
                {
                    // The comment is rewritten on the caller's thread before it is queued, so the
                    // queue holds only the replaced text.
                    comment = m_StringManager.Replace(comment, m_ReplaceType);
                }
                // DateTime.Now is captured here, so the written line shows when the call was made,
                // and that moment picks the daily file, not the moment the writer thread handles
                // it.
                LogData data = new LogData(Level.Fatal, ipaddr,
                                           comment, exception, DateTime.Now);
                m_JobQueue.Enqueue(data);
                // Pulse must be called while holding the monitor; it wakes the writer if it is
                // waiting and does nothing otherwise.
                lock (syncObject)
                {
                    Monitor.Pulse(syncObject);
                }
            }
        }

        /// <summary>
        /// Error レベルのログを出力します。
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="exception"></param>
        public override void Error(string ipaddr, string comment, Exception exception)
        {
            // Same steps as Fatal, admitted when m_Level is at or above Error.
            if (m_Level >= Level.Error)
            {
                if (m_Level < Level.LOG_100)
                {
                    comment = m_StringManager.Replace(comment, m_ReplaceType);
                }
                LogData data = new LogData(Level.Error, ipaddr,
                                           comment, exception, DateTime.Now);
                m_JobQueue.Enqueue(data);
                lock (syncObject)
                {
                    Monitor.Pulse(syncObject);
                }
            }
        }

        /// <summary>
        /// Warn レベルのログを出力します。
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="exception"></param>
        public override void Warn(string ipaddr, string comment, Exception exception)
        {
            // Same steps as Fatal, admitted when m_Level is at or above Warn.
            if (m_Level >= Level.Warn)
            {
                if (m_Level < Level.LOG_100)
                {
                    comment = m_StringManager.Replace(comment, m_ReplaceType);
                }
                LogData data = new LogData(Level.Warn, ipaddr,
                                           comment, exception, DateTime.Now);
                m_JobQueue.Enqueue(data);
                lock (syncObject)
                {
                    Monitor.Pulse(syncObject);
                }
            }
        }

        /// <summary>
        /// Info レベルのログを出力します。
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="exception"></param>
        public override void Info(string ipaddr, string comment, Exception exception)
        {
            // Same steps as Fatal, admitted when m_Level is at or above Info.
            if (m_Level >= Level.Info)
            {
                if (m_Level < Level.LOG_100)
                {
                    comment = m_StringManager.Replace(comment, m_ReplaceType);
                }
                LogData data = new LogData(Level.Info, ipaddr,
                                           comment, exception, DateTime.Now);
                m_JobQueue.Enqueue(data);
                lock (syncObject)
                {
                    Monitor.Pulse(syncObject);
                }
            }
        }

        /// <summary>
        /// Debug レベルのログを記録をします。
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="exception"></param>
        public override void Debug(string ipaddr, string comment, Exception exception)
        {
            // Same steps as Fatal, admitted when m_Level is at or above Debug.
            if (m_Level >= Level.Debug)
            {
                if (m_Level < Level.LOG_100)
                {
                    comment = m_StringManager.Replace(comment, m_ReplaceType);
                }
                LogData data = new LogData(Level.Debug, ipaddr,
                                           comment, exception, DateTime.Now);
                m_JobQueue.Enqueue(data);
                lock (syncObject)
                {
                    Monitor.Pulse(syncObject);
                }
            }
        }

        /// <summary>
        /// Trace レベルのログを記録をします。
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="comment"></param>
        /// <param name="exception"></param>
        public override void Trace(string ipaddr, string comment, Exception exception)
        {
            // Same steps as Fatal, admitted when m_Level is at or above Trace.
            if (m_Level >= Level.Trace)
            {
                if (m_Level < Level.LOG_100)
                {
                    comment = m_StringManager.Replace(comment, m_ReplaceType);
                }
                LogData data = new LogData(Level.Trace, ipaddr,
                                           comment, exception, DateTime.Now);
                m_JobQueue.Enqueue(data);
                lock (syncObject)
                {
                    Monitor.Pulse(syncObject);
                }
            }
        }

        /// <summary>
        /// ログ出力用スレッドです。
        /// </summary>
        private void LogWriteThread()
        {
            // Runs for the life of the process: it drains the queue in arrival order, then waits
            // on syncObject until a level method or OpenAPIMessage pulses it.
            while (true)
            {
                while (m_JobQueue.Count > 0)
                {
                    // Peek rather than Dequeue, so the entry stays at the head of the queue while
                    // it is being written. An entry whose write throws is reported and removed.
                    LogData data = (LogData)m_JobQueue.Peek();
                    try
                    {
                        // The line is the time, a space, the one-letter level and then the comment
                        // with no separator, for example "14:03:07:250 EConnection failed"; the
                        // time comes from the entry, not from when it is written.
                        StringBuilder sb = new StringBuilder(data.now.ToString("HH:mm:ss:fff"));
                        sb.Append(" ");
                        sb.Append(LevelToString(data.level));
                        if (data.comment != null)
                        {
                            sb.Append(data.comment);
                        }

                        String exception = null;
                        if (data.exception != null)
                        {
                            exception = data.exception.ToString();
                            if (data.exception.StackTrace != null && data.exception.StackTrace.Length > 0)
                            {
                                exception = exception + "\r\n " + data.exception.StackTrace;
                            }
                            // Each " ---> " marker between nested exceptions is moved onto its own
                            // line.
                            System.Text.RegularExpressions.Regex r 
                                = new System.Text.RegularExpressions.Regex(" ---> ");
                            exception = r.Replace(exception, "\r\n ---> ");
                            // Without RegexOptions.Multiline, "^" matches only at the very start
                            // of the string, so this adds one leading space to the whole block,
                            // not to each line.
                            r = new System.Text.RegularExpressions.Regex("^");
                            exception = r.Replace(exception, " ");
                            // The block gets its own trailing line break because it is written
                            // with Write, not WriteLine.
                            exception += "\r\n";
                        }

                        // GetLogDirectory creates BaseFolder but not the IP folder, so the IP
                        // folder is created here.
                        string dirName = GetLogDirectory(data.ipaddr);
                        if (!Directory.Exists(dirName))
                        {
                            Directory.CreateDirectory(dirName);
                        }

                        StringBuilder outDir = new StringBuilder();
                        outDir.Append(dirName);
                        outDir.Append(Path.DirectorySeparatorChar);
                        // There is one file per day of the entry's timestamp, named yyyyMMdd.log,
                        // so an entry queued just before midnight still lands in that day's file.
                        outDir.Append(data.now.ToString("yyyyMMdd"));
                        outDir.Append(".log");

                        // The file is opened in append mode and closed again for every single
                        // entry.
                        using (StreamWriter writer = File.AppendText(outDir.ToString()))
                        {
                            writer.WriteLine(sb.ToString());
                            if (exception != null)
                            {
                                writer.Write(exception);
                            }
                        }
                        m_JobQueue.Dequeue();
                    }
                    catch (Exception e)
                    {
                        // A failed entry is reported on the console and removed, so a write that
                        // keeps failing cannot hold up the rest of the queue.
                        Console.WriteLine("LogWriteThread Cannot write log. : {0}", e.ToString());
                        m_JobQueue.Dequeue();
                    }
                }
                lock (syncObject)
                {
                    // After a Pulse the thread goes back and checks the queue from the top.
                    Monitor.Wait(syncObject);
                }
            }
        }

        private static String LevelToString(Level l)
        {
            // Any level without a case, such as NoLog, yields "?".
            String type = "?";
            switch (l)
            {
                case Level.Operational:
                    type = "0";
                    break;
                case Level.OpenAPIMessage:
                    type = "M";
                    break;
                case Level.Fatal:
                    type = "F";
                    break;
                case Level.Error:
                    type = "E";
                    break;
                case Level.Warn:
                    type = "W";
                    break;
                case Level.Info:
                    type = "I";
                    break;
                case Level.Debug:
                    type = "D";
                    break;
                case Level.Trace:
                    type = "T";
                    break;
                case Level.LOG_9:
                    type ="N";
                    break;
                case Level.LOG_100:
                    type = "A";
                    break;
            }
            return type;
        }

        /// <summary>
        /// Returns &lt;BaseFolder&gt;/&lt;ip&gt; but does not create the IP folder; callers create
        /// it.
        /// </summary>
        private String GetLogDirectory(String ipaddr)
        {
            if (!Directory.Exists(m_BaseFolder))
            {
                Directory.CreateDirectory(m_BaseFolder);
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(m_BaseFolder);
            sb.Append(Path.DirectorySeparatorChar);
            if (ipaddr != null)
            {
                // On Linux and Darwin (macOS) the address is used unchanged as a folder name.
                // Elsewhere each ':' becomes ';', because ':' is not allowed in Windows file
                // names, so the IPv6 address "::1" becomes ";;1".
                if (OperatingSystemCheck.GetOS() == OperatingSystemCheck.EnumOperatingSystem.Linux || OperatingSystemCheck.GetOS() == OperatingSystemCheck.EnumOperatingSystem.Darwin)
                {
                    sb.Append(ipaddr);
                }
                else
                {
                    sb.Append(ipaddr.Replace(":", ";"));
                }
            }
            else
            {
                // A null address logs into a folder named "unkown", spelled as here.
                sb.Append("unkown");
            }
            return sb.ToString();
        }
        /// <summary>
        /// ログレベルに応じて置換方法をセットする（初期化時のみ）
        /// </summary>
        /// <param name="level"></param>
        private void SetReplaceType(LoggingAbstract.Level level)
        {
           
            // Levels up to Trace mask and LOG_9 deletes; any other level, LOG_100 included, maps
            // to NONE, and callers skip replacement at LOG_100 in any case.
            if (level <= LoggingAbstract.Level.Trace)//マスキング
            {
                m_ReplaceType = ReplaceType.MASKING;
            }
            else if (level == LoggingAbstract.Level.LOG_9)//v1.7.0互換
            {
                m_ReplaceType = ReplaceType.DELETE;
            }
            else//通常実施しない
            {
                m_ReplaceType = ReplaceType.NONE;
            }
        }
        /// <summary>
        /// 通信ログを記録するクラスです。
        /// </summary>
        private class LogData
        {
            public Level level { get; set; }
            public string ipaddr { get; set; }
            public string comment { get; set; }
            public Exception exception { get; set; }
            public DateTime now { get; set; }

            /// <summary>
            /// Leaves now at DateTime's default value and level at NoLog.
            /// </summary>
            public LogData()
            {
                level = Level.NoLog;
                ipaddr = null;
                comment = null;
                exception = null;
            }

            /// <summary>
            /// One queued entry; the writer thread reads all five fields.
            /// </summary>
            public LogData(Level level, string ipaddr,
                           string comment, Exception exception, DateTime now)
            {
                this.level = level;
                this.ipaddr = ipaddr;
                this.comment = comment;
                this.exception = exception;
                this.now = now;
            }
        }
    }
}
