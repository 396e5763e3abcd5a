using EvraNo.Common;
using EvraNo.Common.Debug;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;

namespace EvraNo.Common.Debug
{
    /// <summary>
    /// A single log message with its type and timestamp
    /// </summary>
    [Serializable()]
    public class MessageData
    {
        public MessageData()
        {
        }

        public MessageData(MessageType Type, ulong Timestamp, string Message, bool Permanent = false)
        {
            this._Type = Type;
            this._Timestamp = Timestamp;
            this._Message = Message;
            this.Permanent = Permanent;
        }

        public MessageType _Type;
        public MessageType Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        public ulong _Timestamp;
        public ulong Timestamp
        {
            get
            {
                return this._Timestamp;
            }
            set
            {
                this._Timestamp = value;
            }
        }

        public string _Message;
        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
            }
        }

        [NonSerialized()]
        public bool Permanent = false; // Hold this message until it is programmatically cleared.

        public string FormattedTimestamp
        {
            get
            {
                return EvraNo.Common.Time.FormatTimeString(this._Timestamp - DebugLog.StartTime, true) ?? "";
            }
        }

        public string FormattedLineItem
        {
            get
            {
                return "[" + this.FormattedTimestamp + "]: " + this.Message;
            }
        }

        public override string ToString()
        {
            return this.FormattedLineItem;
        }

    }

    public static class DebugLog
    {
        public static readonly string DEBUGLOG_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "debuglogs");
        private static byte[] LogIv = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] LogKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                         0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        private static SynchronizationContext UI_Context;

        public static ulong StartTime = EvraNo.Common.Time.GetCurrentTimeMillis();
        public static uint MaxStoredMessages { get; set; } = 5000; // Set this to 0 to allow unlimited messages.

        public static System.Collections.ObjectModel.ObservableCollection<MessageData> DebugMessages = new System.Collections.ObjectModel.ObservableCollection<MessageData>();
        public static System.Collections.ObjectModel.ObservableCollection<MessageData> UserDebugMessages = new System.Collections.ObjectModel.ObservableCollection<MessageData>();
        public static event Action<MessageData> OnMessageReceived;

        static DebugLog()
        {
            UI_Context = SynchronizationContext.Current;
        }

        public static string CreateOutputDebugLogFile()
        {
            string logfile = "";
            try
            {
                if (!Directory.Exists(DEBUGLOG_DIR))
                {
                    Directory.CreateDirectory(DEBUGLOG_DIR);
                }

                // Delete all existing debug logs
                IEnumerable<string> filePaths = Directory.EnumerateFiles(DEBUGLOG_DIR);
                foreach (string filePath in filePaths)
                {
                    File.Delete(filePath);
                }

                logfile = Path.Combine(DEBUGLOG_DIR, "debuglog_" + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".dltr");
                FileStream fs = new FileStream(logfile, FileMode.Create, FileAccess.Write, FileShare.Read);
                AesEncryptedStream aesStream = new AesEncryptedStream(fs, LogKey, LogIv);
                var gzipstream = new System.IO.Compression.GZipStream(aesStream, System.IO.Compression.CompressionMode.Compress, true);
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(gzipstream, DebugMessages);
                gzipstream.Close();
                gzipstream.Dispose();
                aesStream.Dispose();
                fs.Dispose();
            }
            catch (Exception)
            {
            }
            return logfile;
        }

        public static System.Collections.ObjectModel.ObservableCollection<MessageData> OpenDebugLog(string path)
        {
            FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            AesEncryptedStream aesStream = new AesEncryptedStream(stream, LogKey, LogIv);
            var gzipstream = new System.IO.Compression.GZipStream(aesStream, System.IO.Compression.CompressionMode.Decompress);
            BinaryFormatter b = new BinaryFormatter();
            var log = (System.Collections.ObjectModel.ObservableCollection<MessageData>)b.Deserialize(gzipstream);
            StartTime = log.First().Timestamp;
            gzipstream.Dispose();
            aesStream.Dispose();
            stream.Dispose();
            return log;
        }

        public static void WriteUserString(string message, bool permanent = false)
        {
            WriteString(MessageType.User, message, permanent);
        }

        public static void WriteDebugString(string message, bool permanent = false)
        {
            WriteString(MessageType.Debug, message, permanent);
        }

        [Conditional("DEBUG")]
        public static void WriteInternalString(string message, bool permanent = false)
        {
            WriteString(MessageType.Internal, message, permanent);
        }

        public static void WriteString(MessageType type, string message, bool permanent = false)
        {
            // Note: You can remove Permanent properties by manually cleaning those messages with ClearMessagesOfType(MessageType.xxxx) API

            InternalProcessMessage(new MessageData(type, Time.GetCurrentTimeMillis(), message, permanent));
        }

        private static void InternalProcessMessage(MessageData data)
        {
            if (UI_Context == null)
            {
                UI_Context = SynchronizationContext.Current;
            }

            DebugMessages.Add(data);

            // If the data was a user message (instead of a debug message), add it to the user log.
            if (data.Type == MessageType.User)
            {
                UserDebugMessages.Add(data);
            }

            while (MaxStoredMessages > 0 && DebugMessages.Count > MaxStoredMessages)
            {
                // Find the first message that is not "Permanent" -- don't pop messages that must be held.
                int it = DebugMessages.ToList().FindIndex(msg => msg != null && msg.Permanent == false);
                if (it >= 0)
                {
                    UserDebugMessages.Remove(DebugMessages[it]);
                    DebugMessages.RemoveAt(it);
                }
                else
                {
                    // Remove the first message.
                    DebugMessages.RemoveAt(0);
                    break;
                }
            }

            try
            {
                OnMessageReceived?.Invoke(data);
            }
            catch (Exception)
            {
            }
        }

        [Conditional("DEBUG")]
        public static void DumpMessageToConsole(MessageData data)
        {
        }

        public static string DumpMessages(MessageType DebugLevel = MessageType.User)
        {
            StringBuilder sb = new StringBuilder();
            lock (DebugMessages)
            {
                foreach (MessageData data in DebugMessages)
                {
                    if (data.Type <= DebugLevel) sb.AppendLine(data.ToString());
                }
            }

            return sb.ToString();
        }

        public static string DumpAllMessages()
        {
            StringBuilder sb = new StringBuilder();
            lock (DebugMessages)
            {
                foreach (MessageData data in DebugMessages)
                {
                    sb.AppendLine(data.ToString());
                }
            }
            return sb.ToString();
        }

        public static void ClearMessagesOfType(MessageType DebugLevel)
        {
            lock (DebugMessages)
            {
                for (int i = DebugMessages.Count - 1; i >= 0; i--) // Use a countdown instead of iterator so we don't blow up the iterator cross-threads
                {
                    if (DebugMessages[i].Type == DebugLevel) DebugMessages.RemoveAt(i);
                }
            }
        }

        public static void ClearMessages()
        {
            lock (DebugMessages)
            {
                DebugMessages.Clear();
            }
        }


    }
}
