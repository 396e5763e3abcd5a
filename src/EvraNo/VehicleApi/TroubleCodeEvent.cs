/*
 * Serializable record of the trouble codes read at one timestamp, each code carrying its type and
 * the module that reported it.
 */
using System;
using System.Collections.Generic;

namespace EvraNo.VehicleApi
{
    [Serializable]
    public class TroubleCodeEvent
    {
        [Serializable]
        public class TroubleCode
        {
            public String Code;
            public TroubleCodeType Type;
            public uint ReportedModule;
            public String ModuleId;
        }

        /// <summary>
        /// The numeric values are set explicitly, so stored values keep their meaning.
        /// </summary>
        public enum TroubleCodeType
        {
            Pending = 0,
            Stored = 1,
            Permanent = 2
        }

        public ulong Timestamp;
        public List<TroubleCode> Codes = new List<TroubleCode>();
    }
}
