/*
 * Each channel ties one protocol to its parent device and holds send and receive buffers, each
 * guarded by its own mutex object, plus hooks and locks that claim message IDs. Callers reserve
 * IDs with LockRequest, which refuses a lock once the device's lock limit is reached or when an
 * existing lock already matches any requested ID. A granted Lock queues outgoing messages only for
 * IDs it holds, and routes incoming ones to its callback or to its own buffer. The device worker
 * drains MsgSendBuffer and passes each received message to every hook and to each matching lock. A
 * message lands in MsgRecvBuffer only when no lock claims it.
 */
using EvraNo.Security;
using System;
using System.Collections.Generic;

namespace EvraNo.VehicleApi
{
    [ForceObfuscate(false)]
    public class Channel
    {
        public Channel(VehicleDevice Parent, VehicleProtocol ChannelProtocol)
        {
            ParentDevice = Parent;
            Protocol = ChannelProtocol;
        }

        public VehicleDevice ParentDevice { get; private set; }
        public VehicleProtocol Protocol { get; private set; }

        public ChannelFlags Flags;
        /// <summary>
        /// Tests whether every bit of flag is set in Flags, and a zero flag counts as present when
        /// Flags is also zero.
        /// </summary>
        public bool HasFlag(ChannelFlags flag)
        {
            if (flag == 0 && Flags == 0)
                return true;
            return Flags.HasFlag(flag);
        }

        public uint StatsSentMessages = 0; //ENG
        public uint StatsRecvMessages = 0; //ENG
        // Available for custom device usage.
        protected uint CustomValue1 = 0;
        protected uint CustomValue2 = 0;
        protected uint CustomValue3 = 0;
        protected uint CustomValue4 = 0;
        protected Object CustomObject1 = null;

        /// <summary>
        /// These buffers are shared with the device worker thread, so code touching them should
        /// hold the matching mutex, as the worker and Lock.Send do.
        /// </summary>
        public List<VehicleMessage> MsgSendBuffer = new List<VehicleMessage>();
        public List<VehicleMessage> MsgRecvBuffer = new List<VehicleMessage>();
        public Object MsgSendMutex = new Object();
        public Object MsgRecvMutex = new Object();

        /// <summary>
        /// Goes through the parent device, which removes this channel from its list, or returns
        /// InvalidChannel if the channel is not registered there.
        /// </summary>
        public VehicleError Disconnect()
        {
            return ParentDevice.DisconnectChannel(this);
        }

        public List<Filter> ActiveFilters { get; private set; } = new List<Filter>();

        public VehicleError StartMsgFilter()
        {
            return VehicleError.NotImplemented;
        }
        public VehicleError StopMsgFilter()
        {
            return VehicleError.NotImplemented;
        }

        public class Filter
        {
            private uint FilterId;
            private VehicleMessage Pattern;
            private VehicleMessage Mask;
            private VehicleMessage FlowControl;
            private VehicleFilterType Type;
        }

        /// <summary>
        /// Locks are added by LockRequest and removed by Lock.Release, and the worker copies this
        /// list before walking it.
        /// </summary>
        internal List<Lock> MsgLocks = new List<Lock>();

        public List<Hook> ActiveHooks { get; private set; } = new List<Hook>();

        /// <summary>
        /// A hook fires when the message header agrees with HookId on the bits set in HookFilter;
        /// with HookId 0x7E8 and filter 0xFFFFFFF0, header 0x7EA matches because both sides reduce
        /// to 0x7E0, and a filter of 0 matches every message.
        /// </summary>
        public class Hook
        {
            public delegate void HookCallback(VehicleMessage Message);
            private uint HookId;
            private uint HookFilter;
            private HookCallback Callback;

            public Hook(uint MsgId, uint MsgFilter, HookCallback MsgCallback)
            {
                HookId = MsgId;
                HookFilter = MsgFilter;
                Callback = MsgCallback;
            }
            public void ProcessMessage(VehicleMessage Message)
            {
                if ((Message.GetHeaderUint() & HookFilter) == (HookId & HookFilter))
                {
                    Callback?.Invoke(Message);
                }
            }
        }

        public int LockCount()
        { 
            return MsgLocks.Count;
        }

        /// <summary>
        /// An all-ones mask means each side claims exactly one ID.
        /// </summary>
        public Lock LockRequest(uint SendId, uint RecvId)
        {
            return LockRequest(new LockId() { Id = SendId, Mask = 0xFFFFFFFF }, new LockId() { Id = RecvId, Mask = 0xFFFFFFFF });
        }

        public Lock LockRequest(LockId SendId, LockId RecvId)
        {
            return LockRequest(new List<LockId>() { SendId }, new List<LockId>() { RecvId });
        }

        public struct LockId
        {
            public uint Id;
            public uint Mask;
        }

        /// <summary>
        /// Returns null instead of a lock when the device limit is already reached or when any
        /// requested send or receive ID overlaps an existing lock on the same side.
        /// </summary>
        public Lock LockRequest(List<LockId> SendIds, List<LockId> RecvIds)
        {
            if (LockCount() >= ParentDevice.GetLockLimit())
            {
                return null;
            }

            // A requested ID overlaps a lock when the two agree on the bits both masks keep.
            foreach (var l in MsgLocks)
            {
                foreach (var SendId in SendIds)
                {
                    // For example, an existing send entry of 0x700 with mask 0xF00 blocks a
                    // request for 0x7E0 with mask 0xFFFFFFFF, because on the shared bits 0xF00
                    // both values are 0x700.
                    if (l.IsLockedForSend(SendId.Id, SendId.Mask))
                    {
                        return null;
                    }
                }
                foreach (var RecvId in RecvIds)
                {
                    if (l.IsLockedForRecv(RecvId.Id, RecvId.Mask))
                    {
                        return null;
                    }
                }
            }

            Lock NewLock = new Lock(this, SendIds, RecvIds);
            MsgLocks.Add(NewLock);
            return NewLock;
        }

        /// <summary>
        /// This is reached only through Lock.Release.
        /// </summary>
        private void LockRelease(Lock IdLock)
        {
            MsgLocks.Remove(IdLock);
        }

        /// <summary>
        /// A Lock holds the claimed send and receive IDs for one channel, and it is valid until
        /// Release takes it out of the channel's list.
        /// </summary>
        public class Lock
        {
            public delegate void ProcessRecvFunc(Channel RecvChannel, Lock IdLock, VehicleMessage Msg);
            private Channel ParentChannel;
            List<LockId> SendIds;
            List<LockId> RecvIds;
            public ProcessRecvFunc RecvMsgCallback;
            public List<VehicleMessage> MsgRecvBuffer;

            private Lock() { }
            internal Lock(Channel Parent, List<LockId> SendIdList, List<LockId> RecvIdList)
            {
                ParentChannel = Parent;
                // The ID lists are copied, so later edits to the caller's lists do not change what
                // this lock holds.
                this.SendIds = new List<LockId>(SendIdList);
                this.RecvIds = new List<LockId>(RecvIdList);
                this.RecvMsgCallback = null;
                MsgRecvBuffer = new List<VehicleMessage>();
            }
            /// <summary>
            /// Only bits set in both the stored mask and TestMask are compared; the default
            /// TestMask checks one exact ID against the stored pattern.
            /// </summary>
            public bool IsLockedForSend(uint TestId, uint TestMask = 0xFFFFFFFF)
            {
                foreach (var SendId in this.SendIds)
                {
                    if ((SendId.Id & SendId.Mask & TestMask) == (TestId & SendId.Mask & TestMask))
                    {
                        return true;
                    }
                }
                return false;
            }

            public bool IsLockedForRecv(uint TestId, uint TestMask = 0xFFFFFFFF)
            {
                foreach (var RecvId in this.RecvIds)
                {
                    if ((RecvId.Id & RecvId.Mask & TestMask) == (TestId & RecvId.Mask & TestMask))
                    {
                        return true;
                    }
                }
                return false;
            }

            public void Release()
            {
                ParentChannel.LockRelease(this);
            }

            /// <summary>
            /// A message whose header this lock does not hold for sending is not queued, and no
            /// error is reported.
            /// </summary>
            public void Send(VehicleMessage Msg)
            {
                if (IsLockedForSend(Msg.GetHeaderUint()))
                {
                    lock (ParentChannel.MsgSendMutex)
                    {
                        ParentChannel.MsgSendBuffer.Add(Msg);
                    }
                }
            }

            /// <summary>
            /// A set callback takes every matching message, and the lock's own buffer is used only
            /// when the callback is null; that buffer is locked on itself, not on the channel's
            /// mutexes, so readers should lock it the same way.
            /// </summary>
            internal void ProcessMessage(VehicleMessage Msg)
            {
                if (IsLockedForRecv(Msg.GetHeaderUint()))
                {
                    if (RecvMsgCallback != null)
                    {
                        RecvMsgCallback(ParentChannel, this, Msg);
                    }
                    else
                    {
                        lock (MsgRecvBuffer)
                        {
                            MsgRecvBuffer.Add(Msg);
                        }
                    }
                }
            }
        }
    }
}
