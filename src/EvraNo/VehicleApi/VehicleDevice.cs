/*
 * VehicleDevice is the abstract base for a vehicle interface device. OpenDevice builds a concrete
 * device for a supported type and starts a long-running worker that loops until CloseDevice
 * cancels it. ConnectChannel enforces the subclass's channel limit and registers whatever
 * ConnectChannelInternal returns, and DisconnectChannel undoes that. Each worker pass locks the
 * channel list and sends at most one queued message per channel. It then pulls received messages
 * and routes them to hooks, to matching locks or to the channel's receive buffer. Subclasses
 * supply the limits, the name and both worker I/O methods, and the virtual connect, disconnect and
 * filter defaults report NotImplemented.
 */
using EvraNo.Common;
using EvraNo.Common.Debug;
using EvraNo.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EvraNo.VehicleApi
{
    [ForceObfuscate(false)]
    public abstract class VehicleDevice
    {
        protected uint DeviceId;
        protected VehicleDeviceType DeviceType;
        public abstract uint GetChannelLimit();
        public abstract uint GetLockLimit();
        public abstract string GetDeviceName();

        protected abstract VehicleError WorkerSendMessages(Channel Chan, List<VehicleMessage> Msgs);
        protected abstract VehicleError WorkerRecvMessages(Channel Chan, out List<VehicleMessage> Msgs, ulong Timeout = 200);

        /// <summary>
        /// Only PassThruScopeRedirect is handled; any other type returns null at once, and the
        /// worker starts only when a device was actually opened.
        /// </summary>
        public static VehicleDevice OpenDevice(VehicleDeviceType NewDeviceType)
        {
            VehicleDevice Device = null;
            if (NewDeviceType == VehicleDeviceType.PassThruScopeRedirect)
            {
                Device = VehicleDevicePassThruScopeRedirect.OpenDeviceInternal();
            }
            else
            {
                return null;
            }

            if (Device != null)
            {
                Device.StartWorkerTask();
            }

            return Device;
        }

        public virtual void CloseDevice()
        {
            StopWorkerTask();
        }

        /// <summary>
        /// This overload drops the error, so a null result gives no reason for the failure.
        /// </summary>
        public Channel ConnectChannel(VehicleProtocol Protocol, ChannelFlags Flags = ChannelFlags.None)
        {
            VehicleError throwaway = VehicleError.None; //Ignore error
            return ConnectChannel(Protocol, out throwaway, Flags);
        }

        public Channel ConnectChannel(VehicleProtocol Protocol, out VehicleError error, ChannelFlags Flags = ChannelFlags.None)
        {
            // With a limit of 2 and two channels open, this returns ChannelLimitExceeded without
            // ever calling the subclass.
            if (Channels.Count >= GetChannelLimit())
            {
                error = VehicleError.ChannelLimitExceeded;
                return null;
            }
            Channel NewChannel = ConnectChannelInternal(Protocol, out error, Flags);
            if (NewChannel != null)
            {
                // The add happens under the same lock the worker holds while walking Channels, so
                // a pass never sees the list change mid-iteration.
                lock (Channels)
                {
                    Channels.Add(NewChannel);
                }
            }
            return NewChannel;
        }

        protected virtual Channel ConnectChannelInternal(VehicleProtocol Protocol, out VehicleError error, ChannelFlags Flags = ChannelFlags.None)
        {
            error = VehicleError.NotImplemented;
            return null;
        }

        /// <summary>
        /// Returns the first channel whose protocol matches; with Autocreate it goes through
        /// ConnectChannel, so the channel limit still applies and null can come back.
        /// </summary>
        public Channel GetChannelForProtocol(VehicleProtocol Protocol, bool Autocreate = false)
        {
            foreach (var Channel in Channels)
            {
                if (Channel.Protocol == Protocol)
                {
                    return Channel;
                }
            }

            if (!Autocreate)
            {
                return null;
            }

            return ConnectChannel(Protocol);
        }


        public VehicleError DisconnectChannel(Channel Chan)
        {
            VehicleError e = VehicleError.None;
            if (Channels.Contains(Chan))
            {
                // Subclass teardown and removal share the worker's lock, and the channel is
                // removed even if DisconnectChannelInternal returns an error, which is then passed
                // back to the caller.
                lock (Channels)
                {
                    e = DisconnectChannelInternal(Chan);
                    Channels.Remove(Chan);
                }
            }
            else
            {
                return VehicleError.InvalidChannel;
            }
            return e;
        }

        protected virtual VehicleError DisconnectChannelInternal(Channel Chan)
        {
            return VehicleError.NotImplemented;
        }

        public virtual uint GetChannelCount()
        {
            return (uint)Channels.Count;
        }

        protected List<Channel> Channels = new List<Channel>();
        protected Object WorkerSendMutex = new Object();
        protected Object WorkerRecvMutex = new Object();
        protected CancellationTokenSource WorkerTaskCancel;

        /// <summary>
        /// This is true whenever a cancellation source exists, which StartWorkerTask creates and
        /// StopWorkerTask clears.
        /// </summary>
        protected bool IsWorkerRunning
        {
            get
            {
                return WorkerTaskCancel != null;
            }
        }

        /// <summary>
        /// Passes run back to back with no delay of their own. An exception is logged and the loop
        /// goes on, so one failure does not end the worker, and cancellation is checked only
        /// between passes.
        /// </summary>
        private void WorkerTask(CancellationToken ct)
        {
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    WorkerTaskFunction();
                }
                catch (Exception e)
                {
                    DebugLog.WriteDebugString("VehicleDevice '" + GetDeviceName() + "' worker excpetion: " + e.ToString());
                }
            }
        }

        public void StartWorkerTask()
        {
            if (IsWorkerRunning == false)
            {
                WorkerTaskCancel?.Dispose();
                WorkerTaskCancel = new CancellationTokenSource();
                // The token goes into a local before the task starts, so the loop never reads
                // WorkerTaskCancel, which StopWorkerTask sets to null.
                CancellationToken Token = WorkerTaskCancel.Token;
                Task.Factory.StartNew(() => WorkerTask(Token), TaskCreationOptions.LongRunning);
            }
        }

        /// <summary>
        /// A pass already under way finishes before the loop sees the cancellation, and calling
        /// this again does nothing because the field is null.
        /// </summary>
        public void StopWorkerTask()
        {
            if (WorkerTaskCancel != null)
            {
                WorkerTaskCancel.Cancel();
                WorkerTaskCancel.Dispose();
                WorkerTaskCancel = null;
            }
        }

        public virtual void WorkerTaskFunction()
        {
            VehicleMessage msg = new VehicleMessage();
            List<VehicleMessage> tmpRecvData = new List<VehicleMessage>();

            // For each channel, process the messages to send and pull the messages received.
            lock (Channels)
            {
                foreach (var Chan in Channels)
                {
                    lock (Chan.MsgSendMutex)
                    {
                        // Only the first queued message leaves per pass, and the rest wait for
                        // later passes.
                        if (Chan.MsgSendBuffer.Count > 0)
                        {
                            msg = Chan.MsgSendBuffer.First();
                            Chan.MsgSendBuffer.RemoveAt(0);
                            // A message whose protocol differs from the channel's is logged and
                            // dropped, not requeued.
                            if (msg.Protocol == Chan.Protocol)
                            {
                                DebugLog.WriteDebugString("Sending message: " + msg);
                                VehicleError SendError = WorkerSendMessage(Chan, msg);
                                if (SendError != VehicleError.None)
                                {
                                    DebugLog.WriteDebugString("Sending failed (" + SendError + "), message dropped: " + msg);
                                }
                            }
                            else
                            {
                                DebugLog.WriteDebugString("Mismatched protocol for message: " + msg);
                            }
                        }
                    }

                    lock (Chan.MsgRecvMutex)
                    {
                        tmpRecvData.Clear();
                        // The receive call uses its default timeout and replaces tmpRecvData with
                        // the list the subclass returns.
                        Chan.ParentDevice.WorkerRecvMessages(Chan, out tmpRecvData);
                        foreach (var ReceivedMessage in tmpRecvData)
                        {
                            DebugLog.WriteDebugString("Received message: " + ReceivedMessage);
                            // Every hook sees every received message, whether or not a lock also
                            // claims it.
                            foreach (var MsgHook in Chan.ActiveHooks)
                            {
                                // Send message to hook callback
                                MsgHook.ProcessMessage(ReceivedMessage);
                            }

                            Boolean bLockFound = false;
                            // Iterating a copy keeps this loop valid if a lock callback releases
                            // its lock, since Release removes it from MsgLocks. A message is
                            // handed to every lock that matches it, not only the first one.
                            Channel.Lock[] tmpLockList = new Channel.Lock[Chan.MsgLocks.Count];
                            Chan.MsgLocks.CopyTo(tmpLockList);
                            foreach (var l in tmpLockList)
                            {
                                // Send message to lock buffer or callback
                                if (l.IsLockedForRecv(ReceivedMessage.GetHeaderUint()))
                                {
                                    bLockFound = true;
                                    l.ProcessMessage(ReceivedMessage);
                                }
                            }

                            // Send message to channel buffer
                            if (!bLockFound)
                            {
                                Chan.MsgRecvBuffer.Add(ReceivedMessage);
                            }
                        }
                    }
                }
            }
        }

        protected virtual VehicleError WorkerSendMessage(Channel Chan, VehicleMessage Msg)
        {
            // A single message is wrapped in a one-item list for the batch send.
            return WorkerSendMessages(Chan, new List<VehicleMessage>() { Msg });
        }

        protected virtual VehicleError WorkerStartMsgFilter(Channel Chan, VehicleMessage Pattern, VehicleMessage Mask, VehicleMessage FlowControl, VehicleFilterType Type)
        {
            // This overload throws away the filter ID that the full overload reports.
            return WorkerStartMsgFilter(Chan, Pattern, Mask, FlowControl, Type, out uint FilterId);
        }

        protected virtual VehicleError WorkerStartMsgFilter(Channel Chan, VehicleMessage Pattern, VehicleMessage Mask, VehicleMessage FlowControl, VehicleFilterType Type, out uint FilterId)
        {
            FilterId = 0;
            return VehicleError.NotImplemented;
        }

        protected virtual VehicleError WorkerStopMsgFilter(Channel Chan, uint FilterId)
        {
            return VehicleError.NotImplemented;
        }

    }
}
