/*
 * Holds one log entry, made of a message type, a ulong timestamp and text, and formats it for
 * display. The timestamp is shown relative to DebugLog.StartTime through Time.FormatTimeString.
 * ToString returns the same "[time]: text" line as FormattedLineItem. The class is Serializable,
 * so its public fields are what gets stored. Permanent is excluded from serialization, so a
 * deserialized entry comes back with it false.
 */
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

        /// <summary>
        /// Permanent defaults to false, so an ordinary message needs only its type, timestamp and
        /// text.
        /// </summary>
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
                // Expects Timestamp at or after DebugLog.StartTime, because ulong subtraction
                // cannot go negative. For example, Timestamp 1500 with StartTime 1000 formats 500.
                // A null result from the formatter becomes an empty string.
                return EvraNo.Common.Time.FormatTimeString(this._Timestamp - DebugLog.StartTime, true) ?? "";
            }
        }

        public string FormattedLineItem
        {
            get
            {
                // For example, time text T and message "Ready" give "[T]: Ready".
                return "[" + this.FormattedTimestamp + "]: " + this.Message;
            }
        }

        public override string ToString()
        {
            return this.FormattedLineItem;
        }

    }
}
