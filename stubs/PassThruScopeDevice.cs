// Stand-in for the pass-thru device that the host program owns, and for the car behind it: one
// OBD-II engine ECU on 11-bit CAN 500K. The ECU answers service 01 requests (header 0x7DF,
// payload 01 <pid>) from header 0x7E8 with 41 <pid> <data>, encoding the engine values its caller
// sets by the SAE J1979 formulas; a PID with no value set gets no answer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace EvraNo.VehicleApi
{
    public class PassThruScopeDevice
    {
        /// <summary>
        /// Whether a device is plugged in; Open finds none while this is false.
        /// </summary>
        public static bool Attached = true;

        /// <summary>
        /// The engine ECU on the device's CAN bus.
        /// </summary>
        public static readonly PassThruScopeEcu Ecu = new PassThruScopeEcu();

        private readonly Dictionary<uint, VehicleProtocol> channels = new Dictionary<uint, VehicleProtocol>();
        private readonly Dictionary<uint, BlockingCollection<VehicleMessage>> received = new Dictionary<uint, BlockingCollection<VehicleMessage>>();
        private uint nextChannelId = 1;

        public static PassThruScopeDevice Open()
        {
            return Attached ? new PassThruScopeDevice() : null;
        }

        public void Close()
        {
            lock (channels)
            {
                channels.Clear();
                received.Clear();
            }
        }

        public uint Connect(VehicleProtocol protocol)
        {
            lock (channels)
            {
                uint id = nextChannelId++;
                channels[id] = protocol;
                received[id] = new BlockingCollection<VehicleMessage>();
                return id;
            }
        }

        public void Disconnect(uint channelId)
        {
            lock (channels)
            {
                channels.Remove(channelId);
                received.Remove(channelId);
            }
        }

        /// <summary>
        /// Puts the messages on the channel's bus; the ECU's answers wait to be read.
        /// </summary>
        public void WriteMsgs(uint channelId, List<VehicleMessage> msgs)
        {
            lock (channels)
            {
                if (!channels.TryGetValue(channelId, out VehicleProtocol protocol))
                {
                    return;
                }
                foreach (VehicleMessage msg in msgs)
                {
                    VehicleMessage answer = protocol == VehicleProtocol.ISO15765_11BIT_500K ? Ecu.Answer(msg) : null;
                    if (answer != null)
                    {
                        answer.Protocol = protocol;
                        received[channelId].Add(answer);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the messages waiting on the channel, waiting up to the timeout for the first.
        /// </summary>
        public List<VehicleMessage> ReadMsgs(uint channelId, int timeout)
        {
            BlockingCollection<VehicleMessage> queue;
            lock (channels)
            {
                if (!received.TryGetValue(channelId, out queue))
                {
                    return new List<VehicleMessage>();
                }
            }
            List<VehicleMessage> msgs = new List<VehicleMessage>();
            if (queue.TryTake(out VehicleMessage msg, timeout))
            {
                msgs.Add(msg);
                while (queue.TryTake(out msg))
                {
                    msgs.Add(msg);
                }
            }
            return msgs;
        }
    }

    public class PassThruScopeEcu
    {
        private readonly ConcurrentDictionary<byte, double> values = new ConcurrentDictionary<byte, double>();

        /// <summary>
        /// Sets the value of a service 01 PID in its J1979 unit (rpm, km/h, g/s, °C, kPa, %, °).
        /// </summary>
        public void SetValue(byte pid, double value)
        {
            values[pid] = value;
        }

        public void Clear()
        {
            values.Clear();
        }

        internal VehicleMessage Answer(VehicleMessage request)
        {
            if (request.GetHeaderUint() != 0x7DF || request.Payload.Count < 2 || request.Payload[0] != 0x01)
            {
                return null;
            }
            byte pid = request.Payload[1];
            byte[] data = values.TryGetValue(pid, out double value) ? Encode(pid, value) : null;
            if (data == null)
            {
                return null;
            }
            VehicleMessage answer = new VehicleMessage();
            answer.SetHeaderUint(0x7E8);
            answer.Payload.Add(0x41);
            answer.Payload.Add(pid);
            answer.Payload.AddRange(data);
            return answer;
        }

        private static byte[] Encode(byte pid, double value)
        {
            switch (pid)
            {
                case 0x05: // coolant temperature, A - 40
                case 0x0F: // intake air temperature, A - 40
                    return Bytes(value + 40, 1);
                case 0x0B: // manifold absolute pressure, A kPa
                case 0x0D: // vehicle speed, A km/h
                    return Bytes(value, 1);
                case 0x0C: // engine speed, (256A + B) / 4
                    return Bytes(value * 4, 2);
                case 0x0E: // timing advance, A / 2 - 64
                    return Bytes((value + 64) * 2, 1);
                case 0x10: // mass air flow, (256A + B) / 100
                    return Bytes(value * 100, 2);
                case 0x43: // absolute load, (256A + B) * 100 / 255
                    return Bytes(value * 255 / 100, 2);
                case 0x45: // relative throttle position, A * 100 / 255
                case 0x49: // accelerator pedal position D, A * 100 / 255
                    return Bytes(value * 255 / 100, 1);
                default:
                    return null;
            }
        }

        private static byte[] Bytes(double raw, int size)
        {
            uint number = (uint)Math.Round(Math.Max(0, Math.Min(raw, size == 1 ? 0xFF : 0xFFFF)));
            return size == 1 ? new[] { (byte)number } : new[] { (byte)(number >> 8), (byte)number };
        }
    }
}
