/*
 * Polls one vehicle module for PID values and publishes them as a data source. Worker is called
 * repeatedly and performs one step per call, chosen by Status. In NotConnected it waits out a
 * retry delay. In Connecting it pings one protocol per call until one answers. In Connected it
 * builds a queue of due PIDs, then alternates between sending one request under a channel lock and
 * polling that lock's receive buffer until a match or a timeout. Support status and response
 * counts live in the vehicle's ModulePidStatus, shared by every instance with the same module id,
 * and values land in the connected source's PidDataStore.
 */
using EvraNo.Common.Debug;
using EvraNo.DataSource;
using System;
using System.Collections.Generic;
using System.Linq;


namespace EvraNo.VehicleApi
{
	public class ModuleDataSource : DataSource.DataSource
	{
		/// <summary>
		/// Milliseconds that must pass since StatusTime before WorkerNotConnected starts a new
		/// protocol scan; the comparison is strictly greater-than.
		/// </summary>
		private const uint ConnectionRetryTime = 5000;

		/// <summary>
		/// Incremented each time a full protocol scan finds nothing; zeroed on a successful ping
		/// and by ResetStatus.
		/// </summary>
		internal uint ConnectionRetries = 0;

		/// <summary>
		/// Selects the branch Worker runs; changed only through SetStatus or ResetStatus.
		/// </summary>
		public VehicleDataSource.ConnectionStatus Status { get; private set; } = VehicleDataSource.ConnectionStatus.NotConnected;

		//Private fields
		private ulong StatusTime = EvraNo.Common.Time.GetCurrentTimeMillis();

		/// <summary>
		/// While Connecting, index into the module's Protocols list of the next protocol to try;
		/// every SetStatus call zeroes it.
		/// </summary>
		private uint StatusState = 0;

		private Vehicle ContainingVehicle;
		/// <summary>
		/// Key into both ModuleInfoList and ContainingVehicle.ModulePidStatus.
		/// </summary>
		private string ModuleId;

		//Logging Info
		private uint LoggedPidKey = 0;
		/// <summary>
		/// Time the current request was sent; drives the PidTimeout check and becomes the PID's
		/// PidLoggingTime when a value arrives.
		/// </summary>
		private ulong LoggedPidTime = 0;
		/// <summary>
		/// True while the current PID's support is still Unknown (or had no status entry); in that
		/// mode every response is counted and the PID is held until timeout instead of finishing on
		/// the first match.
		/// </summary>
		private bool LoggedPidDetection = false;

		/// <summary>
		/// Per PID key, the send time of the request that last produced a value, or 0 if none has;
		/// the queue is sorted by it (oldest first) and MoveToNextPid compares it with
		/// UpdateInterval.
		/// </summary>
		private Dictionary<uint, ulong> PidLoggingTime = new Dictionary<uint, ulong>();
		/// <summary>
		/// Consecutive failures per PID; a successful response resets the count to 0.
		/// </summary>
		private Dictionary<uint, ulong> PidErrorCount = new Dictionary<uint, ulong>();

		/// <summary>
		/// Milliseconds a request may stay unanswered before the PID is dropped from the current
		/// round.
		/// </summary>
		private const uint PidTimeout = 250;
		/// <summary>
		/// Compared with greater-than, so the third consecutive failure (3 &gt; 2) marks an Unknown
		/// PID NotSupported.
		/// </summary>
		private const uint PidErrorLimit = 2;

		//Module Info
		private ModuleInfo Info;
		/// <summary>
		/// Stays UNINITIALIZED until a ping succeeds; request headers and locks are derived from it
		/// afterwards.
		/// </summary>
		private VehicleProtocol ConnectedProtocol = VehicleProtocol.UNINITIALIZED;
		/// <summary>
		/// The current round's queue; the head is the PID being requested. A null or empty list
		/// makes the next Connected step rebuild it.
		/// </summary>
		private List<uint> LoggingPidKeys;
		/// <summary>
		/// Lock held while one request is outstanding; each path that finishes a PID releases it
		/// and sets it to null before another is taken.
		/// </summary>
		private Channel.Lock LoggingLock;

		/// <summary>
		/// The display name falls back to an UNKNOWN_ form, but ModuleIdString must still be a key
		/// of ModuleInfoList for the indexer below.
		/// </summary>
		public ModuleDataSource(Vehicle veh, string ModuleIdString) :
			base(LookupModuleDisplayString(ModuleIdString))
		{
			ContainingVehicle = veh;
			ModuleId = ModuleIdString;
			Info = ModuleInfoList[ModuleIdString];
			DataItemDictionary = new Dictionary<uint, DataItemInfo>();

			// Every module PID key must exist in MasterPidInfoList; the VehiclePidInfo entries are
			// stored as DataItemInfo values, and a repeated key would make Add throw.
			foreach(uint PidKey in Info.PidKeys)
			{
				DataItemDictionary.Add(MasterPidInfoList[PidKey].PidKey, MasterPidInfoList[PidKey]);
			}

			// Created only when absent, so support status learned earlier for this module id is
			// kept across instances.
			if (!ContainingVehicle.ModulePidStatus.ContainsKey(ModuleId))
			{
				ContainingVehicle.ModulePidStatus[ModuleId] = new Dictionary<uint, VehiclePidStatus>();
			}
		}

		/// <summary>
		/// Returns to NotConnected and restarts the retry timer, so the first reconnect waits
		/// ConnectionRetryTime. Logging times are cleared, so the next queue treats every PID as
		/// never logged. PidErrorCount and the vehicle's ModulePidStatus are left intact. Any held
		/// lock is released.
		/// </summary>
		internal void ResetStatus()
		{
			ConnectionRetries = 0;
			Status = VehicleDataSource.ConnectionStatus.NotConnected;
			StatusTime = EvraNo.Common.Time.GetCurrentTimeMillis();
			StatusState = 0;

			PidLoggingTime.Clear();
			LoggedPidKey = 0;
			LoggedPidTime = 0;
			ConnectedProtocol = VehicleProtocol.UNINITIALIZED;

			LoggingPidKeys = null;
			if (LoggingLock != null)
			{
				LoggingLock.Release();
				LoggingLock = null;
			}
		}

		public override void StartMonitoring()
		{
			// Serialized with the copy of MonitoringList taken when WorkerConnected rebuilds its
			// queue.
			lock (MonitoringList)
			{
				base.StartMonitoring();
			}
		}

		public override void StopMonitoring()
		{
			lock (MonitoringList)
			{
				base.StopMonitoring();
			}
		}

		/// <summary>
		/// Performs a single step and returns; the caller must keep calling it. Status values other
		/// than the three listed do nothing.
		/// </summary>
		public void Worker()
		{
			switch (Status)
			{
				case VehicleDataSource.ConnectionStatus.Connected:
					WorkerConnected();
					break;

				case VehicleDataSource.ConnectionStatus.Connecting:
					WorkerConnecting();
					break;

				case VehicleDataSource.ConnectionStatus.NotConnected:
					WorkerNotConnected();
					break;

				default:
					break;
			}
		}

		private void WorkerConnected()
		{
			// Rebuild phase, run whenever the previous round's queue has been used up.
			if (LoggingPidKeys == null || LoggingPidKeys.Count <= 0)
			{
				//Generate the new PID list!
				LoggedPidKey = 0;
				List<DataItemInfo> PidList = new List<DataItemInfo>();
				lock (MonitoringList)
				{
					// Each monitored key must be in DataItemDictionary. A key that is both
					// monitored and calc-required is added twice and so appears twice in the
					// queue.
					foreach (uint PidKey in MonitoringList)
					{
						PidList.Add(DataItemDictionary[PidKey]);
					}
				}

				// Adds PIDs needed for calculated values, but only those this module serves.
				foreach (uint PidKey in ContainingVehicle.ConnectedDataSource.CalcRequiredPids.Keys)
				{
					if (Info.PidKeys.Contains(PidKey))
					{
						PidList.Add(DataItemDictionary[PidKey]);
					}
				}

				// Pairs each PID with its last logging time; never-logged PIDs get 0 so they sort
				// first.
				List<KeyValuePair<uint, ulong>> PidSortingList = new List<KeyValuePair<uint, ulong>>();
				foreach (DataItemInfo Pid in PidList)
				{
					if (PidLoggingTime.ContainsKey(Pid.PidKey))
					{
						PidSortingList.Add(new KeyValuePair<uint, ulong>(Pid.PidKey, PidLoggingTime[Pid.PidKey]));
					}
					else
					{
						PidLoggingTime[Pid.PidKey] = 0;
						PidSortingList.Add(new KeyValuePair<uint, ulong>(Pid.PidKey, 0));
					}

					if (!PidErrorCount.ContainsKey(Pid.PidKey))
					{
						PidErrorCount[Pid.PidKey] = 0;
					}
				}

				// Ascending by last logging time, so the stalest PID is requested first; List.Sort
				// is not stable, so ties keep no fixed order.
				PidSortingList.Sort(delegate(KeyValuePair<uint, ulong> pair1, KeyValuePair<uint, ulong> pair2)
				{
					return pair1.Value.CompareTo(pair2.Value);
				}
			);

				// PIDs already marked NotSupported are skipped; Unknown and Supported ones enter
				// the queue.
				LoggingPidKeys = new List<uint>();
				foreach (var kv in PidSortingList)
				{
					// Ensures a status entry exists so the indexer on the next check cannot throw.
					if (!ContainingVehicle.ModulePidStatus[ModuleId].ContainsKey(kv.Key))
					{
						ContainingVehicle.ModulePidStatus[ModuleId].Add(kv.Key, new VehiclePidStatus());
					}

					if (ContainingVehicle.ModulePidStatus[ModuleId][kv.Key].Status != VehiclePidStatus.SupportedStatusEnum.NotSupported)
					{
						LoggingPidKeys.Add(kv.Key);
					}
				}
			}
			else
			{
				//We have logging PIDs to request!
				if (LoggedPidKey != LoggingPidKeys[0])
				{
					//Request a new PID
					if (MoveToNextPid())
					{
						// If no lock is available, LoggedPidKey goes back to 0 and the head stays
						// queued, so the next call runs MoveToNextPid on it again.
						if (GetLockForPidRequest(LoggedPidKey))
						{
							//Send it!
							if (SendRequestForPid(LoggedPidKey))
							{
								// Starts the timeout clock; on success this time becomes the PID's
								// PidLoggingTime.
								LoggedPidTime = EvraNo.Common.Time.GetCurrentTimeMillis();
							}
							else
							{
								// On a send failure the PID leaves this round and counts one error
								// toward NotSupported.
								LoggingLock?.Release();
								LoggingLock = null;
								LoggingPidKeys.Remove(LoggedPidKey);
								AddErrorForPid(LoggedPidKey);
								LoggedPidKey = 0;
							}
						}
						else
						{
							//failure to lock, keep waiting for the next iteration
							LoggedPidKey = 0;
						}
					}
				}
				else
				{
					//We are holding a PID, check for responses!
					if (LoggingLock != null)
					{
						// Returns true only in monitoring mode; in detection mode it always
						// returns false, so the PID is held and keeps collecting responses until
						// the timeout below.
						if (ProcessResponsesForPid(LoggedPidKey))
						{
							LoggingLock?.Release();
							LoggingLock = null;
							LoggingPidKeys.Remove(LoggedPidKey);
							// Resetting here makes PidErrorLimit count consecutive failures only.
							PidErrorCount[LoggedPidKey] = 0;
							LoggedPidKey = 0;
						}
					}
					else
					{
						//Ok, we don't have a valid lock, should have thrown this out earlier!
						LoggingPidKeys.Remove(LoggedPidKey);
						LoggedPidKey = 0;
					}

					// Skipped when the PID was just finished above. Example: sent at 1000 ms,
					// removed on the first check at or after 1250 ms.
					if (LoggedPidKey != 0 && (EvraNo.Common.Time.GetCurrentTimeMillis() - LoggedPidTime) >= PidTimeout)
					{
						// In detection mode, ending by timeout is the normal path, and one or more
						// counted responses means the PID answered; the error still added below
						// cannot demote it, since AddErrorForPid only demotes Unknown PIDs.
						if (LoggedPidDetection && ContainingVehicle.ModulePidStatus[ModuleId][LoggedPidKey].ResponseCount >= 1)
						{
							DebugLog.WriteUserString("PID " + LoggedPidKey.ToString() + " is supported");
						}

						//Timeout! try to requtest the next pid
						LoggingLock?.Release();
						LoggingLock = null;
						LoggingPidKeys.Remove(LoggedPidKey);
						AddErrorForPid(LoggedPidKey);
						DebugLog.WriteDebugString("Removed PID " + LoggedPidKey.ToString() + " for timeout");
						LoggedPidKey = 0;
					}
				}
			}
		}

		/// <summary>
		/// Tries one protocol per call, in the module's list order, and advances StatusState after
		/// each failure. With the seven obdii protocols, StatusState reaching 7 ends the scan.
		/// </summary>
		private void WorkerConnecting()
		{
			List<VehicleProtocol> Protocols = ModuleInfoList[ModuleId].Protocols;
			// Logged once, at the start of each scan.
			if (StatusState == 0)
			{
				DebugLog.WriteUserString("Detecting protocol...");
			}

			// Every protocol has been tried; going back to NotConnected restarts the
			// ConnectionRetryTime wait before the next scan.
			if (StatusState >= Protocols.Count)
			{
				SetStatus(VehicleDataSource.ConnectionStatus.NotConnected);
				ConnectionRetries++;
				DebugLog.WriteUserString("Could not detect protocol");
				return;
			}

			VehicleProtocol TryProtocol = Protocols[(int)StatusState];
			Channel c = ContainingVehicle.ConnectedDataSource.Device.GetChannelForProtocol(TryProtocol, true);
			if (c != null)
			{
				// Blocks for the ping's listen time, from 750 ms up to 5000 ms depending on the
				// protocol.
				if (Module_Ping(c))
				{
					DebugLog.WriteUserString("Discovered vehicle using protocol " + TryProtocol.ToString());
					ConnectedProtocol = TryProtocol;
					SetStatus(VehicleDataSource.ConnectionStatus.Connected);
					ConnectionRetries = 0;
					return;
				}

				DebugLog.WriteDebugString("ModuleDataSource.WorkerConnecting: Ping failed!");
				// The failed channel is disconnected before the next protocol is tried.
				c.Disconnect();
				StatusState++;
			}
			else
			{
				// No channel for this protocol, so it is skipped.
				StatusState++;
			}
		}

		private void WorkerNotConnected()
		{
			// Requires both the elapsed delay and a device; otherwise it stays NotConnected and
			// checks again on the next call.
			if ((EvraNo.Common.Time.GetCurrentTimeMillis() - StatusTime > ConnectionRetryTime) && (ContainingVehicle.ConnectedDataSource.Device != null))
			{
				SetStatus(VehicleDataSource.ConnectionStatus.Connecting);
			}
		}

		/// <summary>
		/// Uses the protocol found by the ping; LoggingLock is set only when a lock is obtained.
		/// </summary>
		private bool GetLockForPidRequest(uint Key)
		{
			Channel c = ContainingVehicle.ConnectedDataSource.Device.GetChannelForProtocol(ConnectedProtocol);
			if (c != null)
			{
				Channel.Lock l = Module_GetLockForPid(c, Key);
				if (l != null)
				{
					LoggingLock = l;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Refuses to send unless a lock is held, because the request goes out through that lock.
		/// </summary>
		private bool SendRequestForPid(uint Key)
		{
			if (LoggingLock == null)
			{
				return false;
			}

			return Module_SendRequestForPid(Key);
		}

		/// <summary>
		/// Drains the lock's receive buffer under its own lock, clearing it on every path so
		/// messages are never processed twice. In detection mode every matching message counts as a
		/// response and marks the PID Supported. In monitoring mode the first match ends
		/// processing.
		/// </summary>
		private bool ProcessResponsesForPid(uint Key)
		{
			if (LoggingLock != null)
			{
				if (LoggingLock.MsgRecvBuffer.Count > 0)
				{
					VehiclePidInfo PidInfo = MasterPidInfoList[Key];

					lock (LoggingLock.MsgRecvBuffer)
					{
						foreach (VehicleMessage Msg in LoggingLock.MsgRecvBuffer)
						{
							if (LoggedPidDetection)
							{
								//Checking for detection
								if (Module_ProcessMessage(Msg, PidInfo))
								{
									// This count later becomes ElmExpectedResponseCount for
									// requests of this PID.
									ContainingVehicle.ModulePidStatus[ModuleId][Key].ResponseCount++;
									ContainingVehicle.ModulePidStatus[ModuleId][Key].Status = VehiclePidStatus.SupportedStatusEnum.Supported;
									DebugLog.WriteDebugString("PID " + Key.ToString() + " received response");
								}
							}
							else
							{
								//Just monitoring
								if (Module_ProcessMessage(Msg, PidInfo))
								{
									// Clearing during the foreach works here only because the
									// method returns before the enumerator advances again.
									LoggingLock.MsgRecvBuffer.Clear();
									return true;
								}
							}
						}
						LoggingLock.MsgRecvBuffer.Clear();
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Reads DataSize bytes starting at ByteSkip as a big-endian unsigned number. Example:
		/// payload 41 0C 1A F8 with ByteSkip 2 and DataSize 2 gives 0xF8 from index 3 plus 0x1A
		/// shifted 8 from index 2, so 0x1AF8 = 6904; the scaling function Raw / 4.0 then yields
		/// 1726. The caller must ensure the payload holds ByteSkip + DataSize bytes.
		/// </summary>
		private ulong ExtractRawValue(List<byte> Payload, uint ByteSkip, uint DataSize)
		{
			ulong Raw = 0;

			for (int i = 0; i < DataSize; i++)
			{
				Raw += ((ulong)Payload[(int)(ByteSkip + (DataSize - i)) - 1]) << (i * 8);
			}

			return Raw;
		}

		private void ReportDataForPid(VehiclePidInfo Info, double Value)
		{
			// Stores the request's send time, not the receive time, so UpdateInterval is measured
			// between requests.
			PidLoggingTime[Info.PidKey] = LoggedPidTime;
			DataValue newValue = new DataValue(Info.PidKey, Info.Unit, Value);

			// Listeners are notified only for monitored PIDs; calc-required values go only to
			// PidDataStore.
			if (MonitoringList.Contains(Info.PidKey))
			{
				OnDataUpdate(new List<DataValue>() { newValue });
			}

			ContainingVehicle.ConnectedDataSource.PidDataStore[Info.PidKey] = newValue;
		}

		/// <summary>
		/// Releases any held lock, then walks the queue head. NotSupported PIDs are dropped, and
		/// Unknown or missing-status PIDs switch on detection mode. A PID not yet due is dropped
		/// from this round. Returns false once the queue is empty, which makes the next Connected
		/// step rebuild it.
		/// </summary>
		private bool MoveToNextPid()
		{
			ulong Time = Common.Time.GetCurrentTimeMillis();
			if (LoggingLock != null)
			{
				LoggingLock.Release();
				LoggingLock = null;
			}

			while(LoggingPidKeys.Count > 0)
			{
				if (ContainingVehicle.ModulePidStatus[ModuleId].ContainsKey(LoggingPidKeys[0]))
				{
					LoggedPidDetection = false;
					if (ContainingVehicle.ModulePidStatus[ModuleId][LoggingPidKeys[0]].Status == VehiclePidStatus.SupportedStatusEnum.NotSupported)
					{
						LoggingPidKeys.RemoveAt(0);
						LoggedPidKey = 0;
						continue;
					}
					else if (ContainingVehicle.ModulePidStatus[ModuleId][LoggingPidKeys[0]].Status == VehiclePidStatus.SupportedStatusEnum.Unknown)
					{
						LoggedPidDetection = true;
					}
				}
				else
				{
					ContainingVehicle.ModulePidStatus[ModuleId].Add(LoggingPidKeys[0], new VehiclePidStatus());
					LoggedPidDetection = true;
				}

				// Requires a PidLoggingTime entry, which the rebuild creates. Example: last logged
				// at 1000, UpdateInterval 500, now 1400: 400 is not greater than 500, so the PID
				// waits for a later round.
				if ((Time - PidLoggingTime[LoggingPidKeys[0]]) > MasterPidInfoList[LoggingPidKeys[0]].UpdateInterval)
				{
					LoggedPidKey = LoggingPidKeys[0];
					return true;
				}
				else
				{
					LoggingPidKeys.RemoveAt(0);
					LoggedPidKey = 0;
				}
			}
			return false;
		}

		/// <summary>
		/// Requires a ModulePidStatus entry for Key. Only Unknown PIDs can be demoted; a PID
		/// already Supported keeps its status however many errors it collects.
		/// </summary>
		private void AddErrorForPid(uint Key)
		{
			if (!PidErrorCount.ContainsKey(Key))
			{
				PidErrorCount[Key] = 0;
			}

			PidErrorCount[Key]++;

			if ((PidErrorCount[Key] > PidErrorLimit) && (ContainingVehicle.ModulePidStatus[ModuleId][Key].Status == VehiclePidStatus.SupportedStatusEnum.Unknown))
			{
				ContainingVehicle.ModulePidStatus[ModuleId][Key].Status = VehiclePidStatus.SupportedStatusEnum.NotSupported;
				DebugLog.WriteUserString("PID " + Key.ToString() + " is not supported");
			}
		}

		/// <summary>
		/// All three states zero StatusState, and StatusTime is restamped so the NotConnected delay
		/// counts from this call.
		/// </summary>
		private void SetStatus(VehicleDataSource.ConnectionStatus status)
		{
			this.Status = status;
			switch (this.Status)
			{
				case VehicleDataSource.ConnectionStatus.Connected:
					StatusState = 0;
					break;

				case VehicleDataSource.ConnectionStatus.Connecting:
					StatusState = 0;
					break;

				case VehicleDataSource.ConnectionStatus.NotConnected:
					StatusState = 0;
					break;
			}

			StatusTime = EvraNo.Common.Time.GetCurrentTimeMillis();
		}

		private static string LookupModuleDisplayString(string IdString)
		{
			if (ModuleInfoList.ContainsKey(IdString))
			{
				return ModuleInfoList[IdString].DisplayString;
			}

			// Example: "abc-def" becomes "UNKNOWN_ABC_DEF".
			return "UNKNOWN_" + IdString.ToUpper().Replace('-', '_');
		}

		/// <summary>
		/// MasterPidInfoList keys that the calculated values read.
		/// </summary>
		public class PidKey
		{
			public const uint VehicleSpeed = 10105;
			public const uint MafAirFlow = 10009;
		}

		//Statics
		private enum ModuleProtocolEnum
		{
			generic_obdii,
			/// <summary>
			/// Modules of this kind with a non-zero request address get headers from
			/// GetStandardHeader.
			/// </summary>
			gmlan,
		}

		private enum ModulePingMode
		{
			/// <summary>
			/// The only ping mode Module_Ping handles; any other value makes the ping fail.
			/// </summary>
			Obdii = 1,
		}

		private enum ModuleReadCodesMode
		{
			Obdii = 1,
		}

		private enum ModuleClearCodesMode
		{
			Obdii = 1,
		}

		/// <summary>
		/// Static description of one module: the protocol order to scan, the PIDs it serves, and
		/// the addresses used to build request headers.
		/// </summary>
		private class ModuleInfo
		{
			public string ModuleIdentifier;
			public string DisplayString;
			public ModuleProtocolEnum ModuleProtocol;
			public List<VehicleProtocol> Protocols;
			public List<uint> PidKeys;

			public ModulePingMode PingMode;
			public ModuleReadCodesMode ReadCodesMode;
			public ModuleClearCodesMode ClearCodesMode;

			/// <summary>
			/// Zero selects the functional OBDII header in Module_GetRequestHeader regardless of
			/// ModuleProtocol.
			/// </summary>
			public uint ModuleAddressRequest;
			public uint ModuleAddressResponse;
		}

		/// <summary>
		/// Holds a single module, "obdii"; its Protocols order is the order WorkerConnecting tries
		/// them.
		/// </summary>
		private static readonly Dictionary<string, ModuleInfo> ModuleInfoList = new Dictionary<string, ModuleInfo>()
		{
			{
				"obdii",
				new ModuleInfo()
				{
					ModuleIdentifier = "obdii",
					DisplayString = "OBDII",
					ModuleProtocol = ModuleProtocolEnum.generic_obdii,
					Protocols = new List<VehicleProtocol>()
					{
						VehicleProtocol.ISO15765_11BIT_500K,
						VehicleProtocol.ISO15765_29BIT_500K,
						VehicleProtocol.J1850_VPW,
						VehicleProtocol.J1850_PWM,
						VehicleProtocol.ISO9141,
						VehicleProtocol.ISO14230_FAST,
						VehicleProtocol.ISO14230_SLOW,
					},
					PidKeys = new List<uint>
					{
						10033, 10051, 10105, 10096, 10006, ///< Lite PIDs
						10009, 10002, 10034, 10050, 10049, /// OBDII PIDs
					},
					PingMode = ModulePingMode.Obdii,
					ReadCodesMode = ModuleReadCodesMode.Obdii,
					ClearCodesMode = ModuleClearCodesMode.Obdii,
					ModuleAddressRequest = 0x0000,
					ModuleAddressResponse = 0x0000,
				}
			}
		};

		/// <summary>
		/// Keyed by PID key. Each entry's lambda scales the big-endian raw value, e.g. coolant raw
		/// 130 minus 40 gives 90 degrees Celsius.
		/// </summary>
		public static readonly Dictionary<uint, VehiclePidInfo> MasterPidInfoList = new Dictionary<uint, VehiclePidInfo>()
		{
			/**
			 * Lite PIDs
			 */
			{ 10033, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.ENGINE_SPEED, 10033, "Engine Speed", Common.Unit.RotationalSpeed_RevolutionsPerMinute, max: 7000.0), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x0C, 0x00, 0x02, VehiclePidScalingType.Unm, (Raw) => Raw / 4.0) },
			{ 10051, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.ENGINE_MANIFOLD_PRESSURE, 10051, "Manifold Absolute Pressure", Common.Unit.Pressure_KiloPascals, max: 200), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x0B, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw) },
			{ 10105, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.VEHICLE_SPEED, 10105, "Vehicle Speed", Common.Unit.Speed_KilometersPerHour, max: 200), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x0D, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw) },
			{ 10096, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.ENGINE_THROTTLE_POSITION, 10096, "Relative Throttle Position", Common.Unit.Percent), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x45, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw * 100.0 / 255) },
			{ 10006, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.UNKNOWN, 10006, "Accelerator Pedal Position", Common.Unit.Percent), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x49, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw * 100.0 / 255) },

			/**
			 * Standard OBDII PIDs
			 */
			{ 10009, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.ENGINE_MASS_AIR_FLOW, 10009, "Mass air flow rate", Common.Unit.MassFlowRate_GramsPerSecond, 0, 50, 100), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x10, 0x00, 0x02, VehiclePidScalingType.Unm, (Raw) => Raw / 100.0) },
			{ 10002, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.UNKNOWN, 10002, "Absolute Engine Load", Common.Unit.Percent), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x43, 0x00, 0x02, VehiclePidScalingType.Unm, (Raw) => Raw * 100.0 / 255) },
			{ 10034, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.ENGINE_COOLANT_TEMPERATURE, 10034, "Engine Coolant Temperature", Common.Unit.Temperature_DegreesCelsius, 0, 0, 100), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x05, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw - 40.0) },
			{ 10050, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.ENGINE_INTAKE_AIR_TEMPERATURE, 10050, "Intake Air Temperature", Common.Unit.Temperature_DegreesCelsius, max: 100), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x0F, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw - 40.0) },
			{ 10049, new VehiclePidInfo(new EvraNo.DataSource.DataItemInfo(null, DataType.UNKNOWN, 10049, "Ignition Timing Advance", Common.Unit.Angle_Degrees, max: 100), VehiclePidType.generic_obdii, VehicleProtocol.OBDII, 0, 0x7DF, 0x7E8, 0x00, 0x0E, 0x00, 0x01, VehiclePidScalingType.Unm, (Raw) => Raw * 0.5 - 64) }
		};

		//ModulePingMode.Obdii
		private bool Module_Ping(Channel c)
		{
			// Dispatches on the module's PingMode; only the OBDII ping is implemented.
			if (Info.PingMode == ModulePingMode.Obdii)
			{
				return ModuleObdii_PingModule(c);
			}

			DebugLog.WriteDebugString("ModuleDataSource.PingModule: Unimplemented ping type: " + Info.PingMode.ToString());
			return false;
		}

		//Lock request. Can be Obdii, or GMLAN
		private Channel.Lock Module_GetLockForPid(Channel c, uint PidKey)
		{
			// Dispatches on the PID's type; other types get no lock, so GetLockForPidRequest fails
			// for them.
			if (MasterPidInfoList[PidKey].PidType == VehiclePidType.generic_obdii)
			{
				return ModuleObdii_GetLock(c, Info.ModuleAddressRequest, Info.ModuleAddressResponse);
			}

			DebugLog.WriteDebugString("ModuleDataSource.GetLockForPid: Unimplemented PID type: " + MasterPidInfoList[PidKey].PidType.ToString());
			return null;
		}

		//Lock request. Can be Obdii, or GMLAN
		private bool Module_SendRequestForPid(uint PidKey)
		{
			// A header of 0 means ConnectedProtocol has no mapping, and no request is sent.
			uint Header = Module_GetRequestHeader();

			if (Header == 0)
			{
				DebugLog.WriteDebugString("ModuleObdii_SendRequest: Unimplemented protocol: " + ConnectedProtocol.ToString());
				return false;
			}

			if (MasterPidInfoList[PidKey].PidType == VehiclePidType.generic_obdii)
			{
				VehicleMessage Msg = new VehicleMessage();
				Msg.Protocol = ConnectedProtocol;
				Msg.SetHeaderUint(Header);
				switch (Msg.Protocol)
				{
					case VehicleProtocol.ISO15765_11BIT_500K:
					case VehicleProtocol.ISO15765_11BIT_250K:
					case VehicleProtocol.ISO15765_11BIT_SWCAN:
					case VehicleProtocol.ISO15765_11BIT_MSCAN:
						// Full-frame padding is set only for the 11-bit CAN variants.
						Msg.Flags |= VehicleMessageFlags.Iso15765_FullFramePadding;
						break;
				}
				// Two bytes: service 0x01 followed by the PID number.
				Msg.Payload = new List<byte>()
				{
					0x01,
					(byte)MasterPidInfoList[PidKey].PidNumber,
					
				};
				// Zero for a PID that has never been seen to respond.
				Msg.ElmExpectedResponseCount = ContainingVehicle.ModulePidStatus[ModuleId][PidKey].ResponseCount;

				LoggingLock?.Send(Msg);

				// Reports failure when no lock existed, since the conditional Send did nothing.
				if (LoggingLock == null)
				{
					//Didn't actually send the message!
					return false;
				}

				return true;
			}

			DebugLog.WriteDebugString("ModuleDataSource.SendRequestForPid: Unimplemented PID type: " + MasterPidInfoList[PidKey].PidType.ToString());
			return false;
		}

		/// <summary>
		/// Only generic_obdii PIDs are parsed; anything else counts as no match.
		/// </summary>
		private bool Module_ProcessMessage(VehicleMessage Msg, VehiclePidInfo PidInfo)
		{
			if (PidInfo.PidType == VehiclePidType.generic_obdii)
			{
				return ModuleObdii_ProcessMessage(Msg, PidInfo);
			}

			DebugLog.WriteDebugString("Module_GetRequestHeader(): Unimplemented ModuleProtocol: " + Info.ModuleProtocol.ToString());
			return false;
		}

		/// <summary>
		/// With a zero request address the functional OBDII header is used. Otherwise gmlan modules
		/// place the address in the target byte: 0x10 on 29-bit CAN gives 0x18DB00F1 + 0x1000 =
		/// 0x18DB10F1, and on J1850 VPW gives 0x6810F1. On 11-bit CAN the address is the header
		/// itself.
		/// </summary>
		private uint Module_GetRequestHeader()
		{
			uint GetObdiiHeader(VehicleProtocol Protocol)
			{
				uint Header = 0;
				//Get OBDII specifics
				switch (Protocol)
				{
					case VehicleProtocol.ISO15765_11BIT_500K:
					case VehicleProtocol.ISO15765_11BIT_250K:
					case VehicleProtocol.ISO15765_11BIT_MSCAN:
					case VehicleProtocol.ISO15765_11BIT_SWCAN:
						Header = 0x7DF; //Will return 0x7E8. Use 0x7E8 for the receive ID filter
						break;

					case VehicleProtocol.ISO15765_29BIT_500K:
					case VehicleProtocol.ISO15765_29BIT_250K:
					case VehicleProtocol.ISO15765_29BIT_MSCAN:
					case VehicleProtocol.ISO15765_29BIT_SWCAN:
						Header = 0x18DB33F1;
						break;

					case VehicleProtocol.J1850_VPW:
					case VehicleProtocol.ISO9141:
						Header = 0x686AF1;
						break;

					case VehicleProtocol.J1850_PWM:
						Header = 0x616AF1;
						break;

					case VehicleProtocol.ISO14230_FAST:
					case VehicleProtocol.ISO14230_SLOW:
						Header = 0xC233F1;
						break;

					default:
						Header = 0;
						break;
				}

				return Header;
			}

			uint GetStandardHeader(VehicleProtocol Protocol, uint Address)
			{
				uint Header = 0;
				switch (Protocol)
				{
					case VehicleProtocol.ISO15765_11BIT_500K:
					case VehicleProtocol.ISO15765_11BIT_250K:
					case VehicleProtocol.ISO15765_11BIT_MSCAN:
					case VehicleProtocol.ISO15765_11BIT_SWCAN:
						Header = Address;
						break;

					case VehicleProtocol.ISO15765_29BIT_500K:
					case VehicleProtocol.ISO15765_29BIT_250K:
					case VehicleProtocol.ISO15765_29BIT_MSCAN:
					case VehicleProtocol.ISO15765_29BIT_SWCAN:
						Header = 0x18DB00F1 + (Address << 8);
						break;

					case VehicleProtocol.J1850_VPW:
					case VehicleProtocol.ISO9141:
						Header = 0x6800F1 + (Address << 8);
						break;

					case VehicleProtocol.J1850_PWM:
						Header = 0x6100F1 + (Address << 8);
						break;

					case VehicleProtocol.ISO14230_FAST:
					case VehicleProtocol.ISO14230_SLOW:
						Header = 0xC200F1 + (Address << 8);
						break;

					default:
						Header = 0;
						break;
				}

				return Header;
			}

			if (Info.ModuleAddressRequest == 0x00)
			{
				return GetObdiiHeader(ConnectedProtocol);
			}

			switch (Info.ModuleProtocol)
			{
				case ModuleProtocolEnum.generic_obdii:
					return GetObdiiHeader(ConnectedProtocol);

				case ModuleProtocolEnum.gmlan:
					return GetStandardHeader(ConnectedProtocol, Info.ModuleAddressRequest);

				default:
					DebugLog.WriteDebugString("Module_GetRequestHeader(): Unimplemented ModuleProtocol: " + Info.ModuleProtocol.ToString());
					return 0;
			}
		}

		/// <summary>
		/// Same mapping as the local GetObdiiHeader, but the ping calls it with the channel's own
		/// protocol, because ConnectedProtocol is not set until the ping succeeds.
		/// </summary>
		private uint ModuleObdiiInternal_GetObdiiHeader(VehicleProtocol Protocol)
		{
			uint Header = 0;
			//Get OBDII specifics
			switch (Protocol)
			{
				case VehicleProtocol.ISO15765_11BIT_500K:
				case VehicleProtocol.ISO15765_11BIT_250K:
				case VehicleProtocol.ISO15765_11BIT_MSCAN:
				case VehicleProtocol.ISO15765_11BIT_SWCAN:
					Header = 0x7DF; //Will return 0x7E8. Use 0x7E8 for the receive ID filter
					break;

				case VehicleProtocol.ISO15765_29BIT_500K:
				case VehicleProtocol.ISO15765_29BIT_250K:
				case VehicleProtocol.ISO15765_29BIT_MSCAN:
				case VehicleProtocol.ISO15765_29BIT_SWCAN:
					Header = 0x18DB33F1;
					break;

				case VehicleProtocol.J1850_VPW:
				case VehicleProtocol.ISO9141:
					Header = 0x686AF1;
					break;

				case VehicleProtocol.J1850_PWM:
					Header = 0x616AF1;
					break;

				case VehicleProtocol.ISO14230_FAST:
				case VehicleProtocol.ISO14230_SLOW:
					Header = 0xC233F1;
					break;

				default:
					Header = 0;
					break;
			}

			return Header;
		}

		/// <summary>
		/// Sends a service 0x01 request for PID 0x0C, keeps the lock open for SleepTime so replies
		/// collect, then releases it. Any received message counts as success; its content is not
		/// checked. The calling thread is blocked for the whole wait.
		/// </summary>
		private bool ModuleObdii_PingModule(Channel c)
		{
			int SleepTime = 750;

			uint Header = ModuleObdiiInternal_GetObdiiHeader(c.Protocol);

			if (Header == 0)
			{
				DebugLog.WriteDebugString("ModuleObdii_PingModule: Unimplemented protocol: " + c.Protocol.ToString());
				return false;
			}

			//Yes, right on the bat, we can ping!
			//Get a receive lock on the receive ID 0x7e8

			//Then send a request to the tester present address! 0x7DF
			VehicleMessage Msg = new VehicleMessage();
			Msg.Protocol = c.Protocol;
			Msg.SetHeaderUint(Header);
			Msg.Payload = new List<byte> { 0x01, 0x0C };

			Channel.Lock Lock = null;

			//Setting the lock mask entry for this channel type
			Channel.LockId RequestLockFilter = new Channel.LockId();
			Channel.LockId ReceiveLockFilter = new Channel.LockId();
			switch (c.Protocol)
			{
				case VehicleProtocol.ISO15765_11BIT_500K:
					Msg.Flags |= VehicleMessageFlags.Iso15765_FullFramePadding;
					RequestLockFilter = new Channel.LockId { Id = 0x7DF, Mask = 0xFFFFFFFF };
					ReceiveLockFilter = new Channel.LockId { Id = 0x7E8, Mask = 0xFFFFFFF8 };
					break;

				case VehicleProtocol.ISO15765_29BIT_500K:
					Msg.Flags |= VehicleMessageFlags.Iso15765_FullFramePadding;
					RequestLockFilter = new Channel.LockId { Id = 0x18DB33F1, Mask = 0xFFFFFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x18DAF110, Mask = 0xFFFFFF00 };
					break;

				case VehicleProtocol.ISO9141:
					// Longer listen time for this protocol than the 750 ms default.
					SleepTime = 5000;       //5s sleep
					RequestLockFilter = new Channel.LockId { Id = 0x686AF1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x486B10, Mask = 0xFF00 };
					break;

				case VehicleProtocol.J1850_VPW:
					RequestLockFilter = new Channel.LockId { Id = 0x686AF1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x486B10, Mask = 0xFF00 };
					break;

				case VehicleProtocol.J1850_PWM:
					RequestLockFilter = new Channel.LockId { Id = 0x616AF1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x416B10, Mask = 0xFF00 };
					break;

				case VehicleProtocol.ISO14230_FAST:
				case VehicleProtocol.ISO14230_SLOW:
					SleepTime = 4000;
					RequestLockFilter = new Channel.LockId { Id = 0xC233F1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x83F112, Mask = 0xFF00 };
					break;
			}

			Lock = c.LockRequest(RequestLockFilter, ReceiveLockFilter);
			if (Lock != null)
			{
				Lock.Send(Msg);
				Common.Time.Sleep(SleepTime);
				Lock.Release();

				// Read after Release; the messages collected while the lock was held are what
				// decide the result.
				if (Lock.MsgRecvBuffer.Count > 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Chooses lock filters from the channel's protocol with the same table the ping uses; no
		/// message is built here, so no padding flag is set.
		/// </summary>
		private Channel.Lock ModuleObdii_GetLock(Channel c, uint SendAddr, uint RecvAddr)
		{
			//Get OBDII specifics
			Channel.LockId RequestLockFilter = new Channel.LockId();
			Channel.LockId ReceiveLockFilter = new Channel.LockId();
			switch (c.Protocol)
			{
				case VehicleProtocol.ISO15765_11BIT_500K:
					RequestLockFilter = new Channel.LockId { Id = 0x7DF, Mask = 0xFFFFFFFF };
					ReceiveLockFilter = new Channel.LockId { Id = 0x7E8, Mask = 0xFFFFFFF8 };
					break;

				case VehicleProtocol.ISO15765_29BIT_500K:
					RequestLockFilter = new Channel.LockId { Id = 0x18DB33F1, Mask = 0xFFFFFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x18DAF110, Mask = 0xFFFFFF00 };
					break;

				case VehicleProtocol.J1850_VPW:
				case VehicleProtocol.ISO9141:
					RequestLockFilter = new Channel.LockId { Id = 0x686AF1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x486B10, Mask = 0xFF00 };
					break;

				case VehicleProtocol.J1850_PWM:
					RequestLockFilter = new Channel.LockId { Id = 0x616AF1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x416B10, Mask = 0xFF00 };
					break;

				case VehicleProtocol.ISO14230_FAST:
				case VehicleProtocol.ISO14230_SLOW:
					RequestLockFilter = new Channel.LockId { Id = 0xC233F1, Mask = 0xFF00 };
					ReceiveLockFilter = new Channel.LockId { Id = 0x83F112, Mask = 0xFF00 };
					break;
			}

			return c.LockRequest(RequestLockFilter, ReceiveLockFilter);
		}

		private bool ModuleObdii_ProcessMessage(VehicleMessage Msg, VehiclePidInfo Info)
		{
			bool IsHeaderObdiiResponse(uint Header)
			{
				switch (ConnectedProtocol)
				{
					case VehicleProtocol.ISO15765_11BIT_500K:
						// Accepts the 0x7E8 to 0x7EF range, e.g. 0x7EA & 0x7F8 = 0x7E8.
						if ((Header & 0x7F8) == 0x7E8)
						{
							return true;
						}
						break;

					case VehicleProtocol.ISO15765_29BIT_500K:
						// Matches the upper 24 bits only, so any responder's source byte is
						// accepted.
						if ((Header & 0xFFFFFF00) == 0x18DAF100)
						{
							return true;
						}
						break;

					case VehicleProtocol.J1850_VPW:
					case VehicleProtocol.J1850_PWM:
					case VehicleProtocol.ISO9141:
						// Requires the second header byte to be 0x6B, e.g. 0x486B10 & 0xFF00 =
						// 0x6B00.
						if ((Header & 0xFF00) == 0x6B00)
						{
							return true;
						}
						break;

					case VehicleProtocol.ISO14230_FAST:
					case VehicleProtocol.ISO14230_SLOW:
						// Requires the second header byte to be 0xF1, e.g. 0x83F112 & 0xFF00 =
						// 0xF100.
						if ((Header & 0xFF00) == 0xF100)
						{
							return true;
						}
						break;

					default:
						DebugLog.WriteDebugString("ModuleObdii_ProcessMessage: Unimplemented protocol: " + ConnectedProtocol.ToString());
						break;
				}

				return false;
			}

			//OBDII requires checking the header!
			if (IsHeaderObdiiResponse(Msg.GetHeaderUint()))
			{
				// Needs the mode byte, the PID byte and ByteSize data bytes.
				if (Msg.Payload.Count >= (2 + Info.ByteSize))
				{
					// 0x41 is the positive reply to service 0x01 (0x01 + 0x40).
					if (Msg.Payload[0] == 0x41)
					{
						if (Msg.Payload[1] == Info.PidNumber)
						{
							// Data starts after the mode and PID bytes, so ByteSkip is 2.
							ulong RawData = ExtractRawValue(Msg.Payload, 2, Info.ByteSize);
							double Data = Info.ScalingFunc(RawData);
							ReportDataForPid(Info, Data);
							return true;
						}
						else
						{
							DebugLog.WriteDebugString("PID " + Info.PidKey.ToString() + " failed: PID number in response does match");
						}
					}
					else
					{
						DebugLog.WriteDebugString("PID " + Info.PidKey.ToString() + " failed: mode byte incorrect");
					}
				}
				else
				{
					DebugLog.WriteDebugString("PID " + Info.PidKey.ToString() + " failed: data length too short [" + Msg.ToString() + "]");
				}
			}

			return false;
		}

		//end of class ModuleDataSource
	}
}
