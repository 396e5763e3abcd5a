/*
 * Serves the vehicle device calls by forwarding them to a PassThruScopeDevice. Each channel
 * connected here gets a host channel id, kept in HostChannelIds. The worker's send and receive
 * calls look that id up to write to or read from the host device. Opening returns null when no
 * host device answers. Reads wait at most RecvWaitMillis, so the worker returns quickly.
 */
using EvraNo.Common;
using EvraNo.Security;
using System;
using System.Collections.Generic;

namespace EvraNo.VehicleApi
{
    /// <summary>
    /// A vehicle device whose messages go through the pass-thru device that the host program owns.
    /// </summary>
    [ForceObfuscate(false)]
    public class VehicleDevicePassThruScopeRedirect : VehicleDevice
    {
        /// <summary>
        /// Milliseconds a read waits for replies, short so that requests queued meanwhile go out soon.
        /// </summary>
        private const int RecvWaitMillis = 10;

        private PassThruScopeDevice HostDevice;
        /// <summary>
        /// Locked on every access here, so that connect and disconnect never change the map while a
        /// worker method is looking an id up.
        /// </summary>
        private Dictionary<Channel, uint> HostChannelIds = new Dictionary<Channel, uint>();

        /// <summary>
        /// Private, so instances come only from OpenDeviceInternal, which passes a non-null Host.
        /// </summary>
        private VehicleDevicePassThruScopeRedirect(PassThruScopeDevice Host)
        {
            HostDevice = Host;
            DeviceType = VehicleDeviceType.PassThruScopeRedirect;
        }

        /// <summary>
        /// Returns null when no pass-thru device answers.
        /// </summary>
        internal static VehicleDevice OpenDeviceInternal()
        {
            PassThruScopeDevice Host = PassThruScopeDevice.Open();
            return Host == null ? null : new VehicleDevicePassThruScopeRedirect(Host);
        }

        public override void CloseDevice()
        {
            base.CloseDevice();
            HostDevice.Close();
        }

        /// <summary>
        /// Fixed at 4 and not read from the host device; GetLockLimit returns the same number.
        /// </summary>
        public override uint GetChannelLimit()
        {
            return 4;
        }

        public override uint GetLockLimit()
        {
            return 4;
        }

        public override string GetDeviceName()
        {
            return "PassThruScope Redirect";
        }

        /// <summary>
        /// Reports None whenever Connect returns. Flags is kept on the channel but is not passed to
        /// the host, which receives only the protocol.
        /// </summary>
        protected override Channel ConnectChannelInternal(VehicleProtocol Protocol, out VehicleError error, ChannelFlags Flags = ChannelFlags.None)
        {
            Channel NewChannel = new Channel(this, Protocol) { Flags = Flags };
            lock (HostChannelIds)
            {
                HostChannelIds[NewChannel] = HostDevice.Connect(Protocol);
            }
            error = VehicleError.None;
            return NewChannel;
        }

        /// <summary>
        /// An unknown or already removed channel returns InvalidChannel and leaves the host
        /// untouched. Otherwise the host channel is closed before the mapping is dropped, both
        /// under the lock.
        /// </summary>
        protected override VehicleError DisconnectChannelInternal(Channel Chan)
        {
            lock (HostChannelIds)
            {
                if (!HostChannelIds.TryGetValue(Chan, out uint Id))
                {
                    return VehicleError.InvalidChannel;
                }
                HostDevice.Disconnect(Id);
                HostChannelIds.Remove(Chan);
            }
            return VehicleError.None;
        }

        public override void WorkerTaskFunction()
        {
            // With no channel open there is nothing to read, so the worker waits instead of spinning.
            if (GetChannelCount() == 0)
            {
                Time.Sleep(RecvWaitMillis);
                return;
            }
            base.WorkerTaskFunction();
        }

        /// <summary>
        /// Sends the whole batch on the host channel and counts all of it as sent, because
        /// WriteMsgs returns no per-message result.
        /// </summary>
        protected override VehicleError WorkerSendMessages(Channel Chan, List<VehicleMessage> Msgs)
        {
            if (!TryGetHostChannelId(Chan, out uint Id))
            {
                return VehicleError.InvalidChannel;
            }
            HostDevice.WriteMsgs(Id, Msgs);
            Chan.StatsSentMessages += (uint)Msgs.Count;
            return VehicleError.None;
        }

        /// <summary>
        /// An unmapped channel still gets an empty list, so callers can loop over Msgs without
        /// checking for null.
        /// </summary>
        protected override VehicleError WorkerRecvMessages(Channel Chan, out List<VehicleMessage> Msgs, ulong Timeout = 200)
        {
            if (!TryGetHostChannelId(Chan, out uint Id))
            {
                Msgs = new List<VehicleMessage>();
                return VehicleError.InvalidChannel;
            }
            // The wait is the smaller of Timeout and RecvWaitMillis: the default 200 becomes 10
            // ms, and a Timeout of 3 stays 3. The cap also keeps the ulong small enough for the
            // int cast.
            Msgs = HostDevice.ReadMsgs(Id, (int)Math.Min(Timeout, RecvWaitMillis));
            Chan.StatsRecvMessages += (uint)Msgs.Count;
            return VehicleError.None;
        }

        /// <summary>
        /// Takes the same lock as connect and disconnect, so a lookup never overlaps a change to
        /// the map.
        /// </summary>
        private bool TryGetHostChannelId(Channel Chan, out uint Id)
        {
            lock (HostChannelIds)
            {
                return HostChannelIds.TryGetValue(Chan, out Id);
            }
        }
    }
}
