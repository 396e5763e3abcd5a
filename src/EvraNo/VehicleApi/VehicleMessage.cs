using EvraNo.Common;
using EvraNo.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraNo.VehicleApi
{
    [ForceObfuscate(false)]
    public class VehicleMessage
    {
        public byte[] Header = new byte[4];
        public List<byte> Payload = new List<byte>();
        public VehicleProtocol Protocol;
        public VehicleMessageFlags Flags;
        public ulong Timestamp = Time.GetCurrentTimeMillis();
        public bool HasFlag(VehicleMessageFlags flag)
        {
            if (flag == 0 && Flags == 0)
                return true;
            return Flags.HasFlag(flag);
        }

        /// <summary>
        /// Number of responses expected from ELM device. Multiline responses from the ELM device are counted as one response.
        /// <para>
        /// e.g, An 0902 or 0902xx command may have up to 10 responses, 1 for each vin character. xx specifies in decimal the expected number of responses,
        /// 0902 implies 10 responses.
        /// </para>
        /// </summary>
        public uint ElmExpectedResponseCount;

        public uint GetHeaderUint()
        {
            return Header[3] + ((uint)Header[2] << 8) + ((uint)Header[1] << 16) + ((uint)Header[0] << 24);
        }

        public void SetHeaderUint(uint NewHeader)
        {
            Header[0] = (byte)((NewHeader >> 24) & 0xFF);
            Header[1] = (byte)((NewHeader >> 16) & 0xFF);
            Header[2] = (byte)((NewHeader >> 8) & 0xFF);
            Header[3] = (byte)((NewHeader >> 0) & 0xFF);
        }

        public override string ToString()
        {
            var header = BitConverter.ToString(Header);
            var data = BitConverter.ToString(Payload.ToArray());
            return header + " | " + data;
        }
    }
}
