using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Json;
using EvraNo.Security;

namespace EvraNo.Common.Debug
{
    [ForceObfuscate(false)]
    public static class DebugLog
    {
        /// <summary>
        /// Maximum number of messages to store in the circular buffer
        /// 0 = Unlimited. This can cause the program to crash.
        /// </summary>
        public static uint MaxStoredMessages { get; set; } = 5000;

        /// <summary>
        /// The configured path to store debug logs.
        /// Default to the user's documents folder for users to easily find logs later.
        /// </summary>
        public static readonly string DEBUGLOG_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "debuglogs");

        private static byte[] K = new byte[32]; //key

        private static byte[] I = new byte[16]; //salt

        //DebugLog uses static fields for message handling as it is a logging framework
        //There should never be multiple instances logging, but if needed,
        //Can easily rework this Singleton into an instantiable logging framework


        /// <summary>
        /// Starting timestamp in milliseconds for converting system timestamps to relative timestamps.
        /// </summary>
        public static ulong StartTime = Time.GetCurrentTimeMillis();

        /// <summary>
        /// Database of all debug messages (User and Debug)
        /// </summary>
        public static ObservableCollection<MessageData> DebugMessages = new ObservableCollection<MessageData>();

        /// <summary>
        /// Database of user debug messages
        /// </summary>
        public static ObservableCollection<MessageData> UserDebugMessages = new ObservableCollection<MessageData>();

        /// <summary>
        /// Callback whenever a new message is received
        /// </summary>
        public static event Action<MessageData> OnMessageReceived;
        private static SynchronizationContext UI_Context;

        static DebugLog()
        {
            UI_Context = SynchronizationContext.Current;
        }

        public static String CreateOutputDebugLogFile(String Dir = "")
        {
            if (Dir == "")
                Dir = DEBUGLOG_DIR;
            String FilePath = "";
            try
            {
                if (!Directory.Exists(Dir))
                    Directory.CreateDirectory(Dir);
                FilePath = Path.Combine(Dir, "debuglog_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".dltr");
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ObservableCollection<MessageData>));
                using (Stream fileStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.Read))
                using (AesEncryptedStream encryptedStream = new AesEncryptedStream(fileStream, K, I))
                using (Stream gzipStream = new GZipStream(encryptedStream, CompressionMode.Compress, true))
                {
                    lock (DebugMessages)
                    {
                        serializer.WriteObject(gzipStream, DebugMessages);
                    }
                }
            }
            catch (Exception)
            {
                // No log file was written, so no path is given back.
                FilePath = "";
            }
            return FilePath;
        }

        public static ObservableCollection<MessageData> OpenDebugLog(String path)
        {
            ObservableCollection<MessageData> m;
            try
            {
                using (var file = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (var decrypted = new AesEncryptedStream(file, K, I))
                using (var decompressed = new GZipStream(decrypted, CompressionMode.Decompress))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ObservableCollection<MessageData>));
                    m = serializer.ReadObject(decompressed) as ObservableCollection<MessageData>;
                }
            }
            catch
            {
                return null;
            }
            if (m != null && m.Count > 0)
                StartTime = m.First().Timestamp;
            return m;
        }

        public static void WriteUserString(String message, bool permanent = false)
        {
            WriteString(MessageType.User, message, permanent);
        }

        public static void WriteDebugString(String message, bool permanent = false)
        {
            WriteString(MessageType.Debug, message, permanent);
        }

        [Conditional("DEBUG")]
        public static void WriteInternalString(String message, bool permanent = false)
        {
            WriteString(MessageType.Internal, message, permanent);
        }

        public static void WriteString(MessageType type, String message, bool permanent = false)
        {
            InternalProcessMessage(new MessageData(type, Time.GetCurrentTimeMillis(), message, permanent));
        }

        private static void InternalProcessMessage(MessageData data)
        {
            //Get UI Context
            if (UI_Context == null)
                UI_Context = System.Threading.SynchronizationContext.Current;

            lock (DebugMessages)
            {
                DebugMessages.Add(data);
                if (data.Type == MessageType.User)
                    UserDebugMessages.Add(data);
                while (DebugMessages.Count > MaxStoredMessages && MaxStoredMessages != 0)
                {
                    //Remove oldest non-permanent message
                    int toRemove = DebugMessages.ToList().FindIndex(msg => msg != null && !msg.Permanent);
                    if (toRemove >= 0)
                    {
                        UserDebugMessages.Remove(DebugMessages[toRemove]);
                        DebugMessages.RemoveAt(toRemove);
                    }
                    else
                    {
                        UserDebugMessages.Remove(DebugMessages[0]);
                        DebugMessages.RemoveAt(0);
                        break;
                    }
                }
            }
            try
            {
                OnMessageReceived?.Invoke(data);
            }
            catch (Exception)
            {
                // Just continue on incase invoke throws
            }
        }

        [Conditional("DEBUG")]
        public static void DumpMessageToConsole(MessageData data)
        {
        }

        /// <summary>
        /// Returns log as a string, filtering by message type
        /// </summary>
        /// <param name="DebugLevel"></param>
        /// <returns></returns>
        public static String DumpMessages(MessageType DebugLevel = MessageType.User)
        {
            StringBuilder s = new StringBuilder();
            lock (DebugMessages)
            {
                foreach (MessageData msg in DebugMessages)
                {
                    if (msg.Type <= DebugLevel)
                    {
                        s.AppendLine(msg.ToString());
                    }
                }
            }
            return s.ToString();
        }

        /// <summary>
        /// Returns all logs as a string
        /// </summary>
        /// <returns></returns>
        public static String DumpAllMessages()
        {
            StringBuilder s = new StringBuilder();
            lock (DebugMessages)
            {
                foreach (MessageData msg in DebugMessages)
                {
                    s.AppendLine(msg.ToString());
                }
            }
            return s.ToString();
        }

        public static void ClearMessagesOfType(MessageType DebugLevel)
        {
            lock (DebugMessages)
            {
                for (int i = DebugMessages.Count - 1; i >= 0; i--)
                {
                    if (DebugMessages[i].Type == DebugLevel)
                    {
                        UserDebugMessages.Remove(DebugMessages[i]);
                        DebugMessages.RemoveAt(i);
                    }
                }
            }
        }

        public static void ClearMessages()
        {
            lock (DebugMessages)
            {
                DebugMessages.Clear();
                UserDebugMessages.Clear();
            }
        }
    }
}
