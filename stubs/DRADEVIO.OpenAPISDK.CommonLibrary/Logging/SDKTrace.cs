// Stand-in for the printer SDK: writes SDK trace lines to the rotating SDK log when the configured level admits them.
using System;
using DRADEVIO.OpenAPISDK.Common.Logging;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Logging
{
    public static class SDKTrace
    {
        public static void Fatal(string message, MFPLogInfo info)
        {
            Write(LogLevel.FATAL, "F", message, info);
        }

        public static void Trace(string message, MFPLogInfo info)
        {
            Write(LogLevel.TRACE, "T", message, info);
        }

        private static void Write(LogLevel level, string type, string message, MFPLogInfo info)
        {
            SDKServicePointManager.LogSetting setting = SDKServicePointManager.Log;
            if (setting.LogLevel < level)
            {
                return;
            }
            SDKWriter writer = SDKWriterCache.Get(setting.OutputDirectory, setting.MaxFileSize);
            writer.WriteLine(string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd_HH:mm:ss:ffff"), type,
                info == null ? "" : info.LibraryName, info == null ? "" : info.IPAddress, message));
        }

        private static class SDKWriterCache
        {
            private static readonly System.Collections.Generic.Dictionary<string, SDKWriter> s_Writers =
                new System.Collections.Generic.Dictionary<string, SDKWriter>();

            public static SDKWriter Get(string folder, long maxSize)
            {
                lock (s_Writers)
                {
                    SDKWriter writer;
                    if (!s_Writers.TryGetValue(folder, out writer))
                    {
                        writer = new SDKWriter(folder, maxSize);
                        s_Writers.Add(folder, writer);
                    }
                    return writer;
                }
            }
        }
    }
}
