using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using EvraNo.Common.Debug;
using EvraNo.Common;
using EvraNo.DataSource;

namespace EvraNo.VehicleApi
{
    public class VehicleDataSource : DataSource.DataSource
    {
        /// <summary>
        /// Pairs display metadata with three callbacks. Prepare resets state when a calculated PID
        /// starts being monitored. GetRequiredPids lists its inputs, which may include other
        /// calculated keys. ProcessCalculation runs on every later worker pass.
        /// </summary>
        private class CalcPidInfo : DataItemInfo
        {
            public delegate List<uint> GetRequiredPidsFunc();
            public delegate void PrepareFunc();
            public delegate void ProcessCalculationFunc();

            public GetRequiredPidsFunc GetRequiredPids;
            public PrepareFunc Prepare;
            public ProcessCalculationFunc ProcessCalculation;

            public CalcPidInfo(DataItemInfo dataItemInfo, PrepareFunc pf, GetRequiredPidsFunc grpf, ProcessCalculationFunc pcf) : base(dataItemInfo)
            {
                GetRequiredPids = grpf;
                Prepare = pf;
                ProcessCalculation = pcf;
            }
        }

        /// <summary>
        /// Calculated keys start at 1001 and share one lookup with module PIDs. GetDataItemInfo
        /// checks this list first, so a module PID with the same key would be hidden.
        /// </summary>
        private class CalcPidKey
        {
            public const uint VehicleAcceleration = 1001;
            public const uint EstimatedEnginePower = 1002;
            public const uint EstimatedEngineTorque = 1003;
            public const uint EstimatedWheelPower = 1004;
            public const uint EstimatedWheelTorque = 1005;
            public const uint CalculatedFuelFlow = 1006;
            public const uint CalculatedFuelEconomyInstant = 1007;
            public const uint CalculatedFuelEconomyAverageThisTrip = 1008;
            public const uint CalculatedFuelFlowTotalThisTrip = 1009;
            public const uint CalculatedTotalDistanceThisTrip = 1010;
        }

        /// <summary>
        /// The numeric order matters: Status keeps the smallest value, so Connected (1) beats
        /// Connecting (2), which beats NotConnected (3).
        /// </summary>
        public enum ConnectionStatus
        {
            Connected = 1,
            Connecting = 2,
            NotConnected = 3,
        }

        /// <summary>
        /// With a device open, the result starts at Connecting and drops to the best module status,
        /// so one Connected module makes the whole source Connected. With no module children it
        /// stays Connecting. Without a device, it is Connecting only while an open is in progress.
        /// </summary>
        public ConnectionStatus Status
        {
            get
            {
                ConnectionStatus lowestStatus = ConnectionStatus.NotConnected;

                if (Device == null)
                {
                    lowestStatus = DeviceOpening ? ConnectionStatus.Connecting : ConnectionStatus.NotConnected;
                }
                else
                {
                    lowestStatus = ConnectionStatus.Connecting;

                    foreach (DataSource.DataSource ds in Children)
                    {
                        if (ds is ModuleDataSource)
                        {
                            ModuleDataSource ds2 = (ModuleDataSource)ds;
                            if (ds2.Status < lowestStatus)
                            {
                                lowestStatus = ds2.Status;
                            }
                        }
                    }
                }

                return lowestStatus; 
            }
        }

        /// <summary>
        /// The time to wait after connection failure to attempt reconnection
        /// </summary>
        public uint ConnectionRetryTimeout = 1000;   // milliseconds

        /// <summary>
        /// The last time a device connection was attempted
        /// </summary>
        private ulong ConnectionFailureTime;

        /// <summary>
        /// Indicates that the OBD device is currently attempting to open
        /// </summary>
        private bool DeviceOpening;

        /// <summary>
        /// The connection status of the data source as requested
        /// </summary>
        private ConnectionStatus DesiredStatus = ConnectionStatus.NotConnected;

        /// <summary>
        /// The vehicle device to use for OBD sessions
        /// </summary>
        public VehicleDevice Device;

        /// <summary>
        /// Contains device type that user desires, 
        /// </summary>
        private VehicleDeviceType DesiredDeviceType = VehicleDeviceType.Elm;

        /// <summary>
        /// The list of modules to be processed by the worker task
        /// </summary>
        private List<ModuleDataSource> ModulesToProcess = new List<ModuleDataSource>();

        /// <summary>
        /// Task used for retrieving data from the car.
        /// </summary>
        private CancellationTokenSource WorkerTaskCancel;

        /// <summary>
        /// PIDs from calculated PIDs that have already been started, waiting for the prerequesite PIDs to arrive first
        /// </summary>
        private List<uint> CalcPidsMonitored = new List<uint>();

        /// <summary>
        /// The list of PID values that are required by calculations (the quantity of each, for reference counting purposes)
        /// </summary>
        internal Dictionary<uint, int> CalcRequiredPids = new Dictionary<uint, int>();

        /// <summary>
        /// Collection containing that latest data for each PID
        /// </summary>
        internal Dictionary<uint, DataValue> PidDataStore = new Dictionary<uint, DataValue>();

        /// <summary>
        /// Collection containing available calculated PIDs and their respective info and methods
        /// </summary>
        private Dictionary<uint, CalcPidInfo> MasterCalcPidInfoList = new Dictionary<uint, CalcPidInfo>();

        /// <summary>
        /// The last time the worker task obtained vehicle speed data
        /// </summary>
        private ulong Calc1001_LastSpeedTime = Time.GetCurrentTimeMillis();

        /// <summary>
        /// 1001
        /// The last seen vehicle speed data value
        /// </summary>
        private DataValue Calc1001_LastSpeedValue;

        /// <summary>
        /// 1001
        /// The smoothed instant accel data
        /// </summary>
        private double Calc1001_SmoothedValue;

        /// <summary>
        /// Each new acceleration moves the shown value a third of the gap. For example, smoothed 0
        /// g and a new 0.3 g gives 0.1 g.
        /// </summary>
        private const double Calc1001_SmoothingFactor = 3;


        /// <summary>
        /// 1002
        /// The last time the worker task obtained vehicle airflow data
        /// </summary>
        private ulong Calc1002_LastMafTime = Time.GetCurrentTimeMillis();

        /// <summary>
        /// 1002
        /// The last seen vehicle airflow data value
        /// </summary>
        private DataValue Calc1002_LastMafValue;

        // Assumptions
        private const double Calc1002_BrakeSpecificFuelConsumption = 0.5;     // Compromise value
        /// <summary>
        /// Each calculation keeps its own constants. Changing these does not affect the fuel flow
        /// figures of 1006 or 1007.
        /// </summary>
        private const double Calc1002_AirFuelRatio = 12.5;
        private const double Calc1002_FuelDensity = 720;                      // kg/m3, Compromise value

        /// <summary>
        /// 1002
        /// The smoothing factor to merge new engine power values with the displayed value
        /// </summary>
        private double Calc1002_SmoothingFactor = 1.33;

        /// <summary>
        /// 1002
        /// The smoothed engine power data
        /// </summary>
        private double Calc1002_SmoothedValue;



        /// <summary>
        /// 1006
        /// The last time the worker task obtained vehicle airflow data
        /// </summary>
        private ulong Calc1006_LastMafTime = Time.GetCurrentTimeMillis();

        /// <summary>
        /// 1006
        /// The last seen vehicle airflow data value
        /// </summary>
        private DataValue Calc1006_LastMafValue;

        // Assumptions
        private const double Calc1006_AirFuelRatio = 14.64;
        private const double Calc1006_FuelDensity = 720;                      // kg/m3, Compromise value

        /// <summary>
        /// 1006
        /// The smoothing factor to merge new calculated flow values with the displayed value
        /// </summary>
        private double Calc1006_SmoothingFactor = 1;

        /// <summary>
        /// 1006
        /// The smoothed calculated fuel flow data
        /// </summary>
        private double Calc1006_SmoothedValue;



        /// <summary>
        /// 1007
        /// The last seen calculated fuel flow data value
        /// </summary>
        private DataValue Calc1007_LastFlowValue;

        // Assumptions
        private const double Calc1007_AirFuelRatio = 14.64;
        private const double Calc1007_FuelDensity = 720;                      // kg/m3, Compromise value

        /// <summary>
        /// 1007
        /// The smoothing factor to merge new calculated flow values with the displayed value
        /// </summary>
        private double Calc1007_SmoothingFactor = 1;

        /// <summary>
        /// 1007
        /// The smoothed calculated fuel economy data
        /// </summary>
        private double Calc1007_SmoothedValue;



        /// <summary>
        /// 1008
        /// The last seen calculated fuel flow data value
        /// </summary>
        private DataValue Calc1008_LastFlowValue;

        /// <summary>
        /// 1008
        /// The last seen calculated distance data value
        /// </summary>
        private DataValue Calc1008_LastSpeedValue;

        /// <summary>
        /// 1008
        /// The smoothed calculated fuel economy this drive data
        /// </summary>
        private double Calc1008_SmoothedValue;



        /// <summary>
        /// 1009
        /// The last seen calculated fuel flow data value
        /// </summary>
        private DataValue Calc1009_LastFlowValue;

        /// <summary>
        /// 1009
        /// The total accumulated flow of fuel, in gallons US
        /// </summary>
        private double Calc1009_FlowTotalGallons;



        /// <summary>
        /// 1010
        /// The last seen vehicle speed data value
        /// </summary>
        private DataValue Calc1010_LastSpeedValue;

        /// <summary>
        /// 1010
        /// The total accumulated distance travelled, in kilometers
        /// </summary>
        private double Calc1010_DistanceTotalKm;



        private VehicleDataSource() : base("VEHICLE")
        {
            /* Don't allow default constructor */
        }

        /// <summary>
        /// Calculated PIDs are registered before any module is added. A module that throws during
        /// construction is logged and skipped, so fewer modules than IDs may be polled. The worker
        /// starts at once but opens nothing until a Connected or Connecting status is requested.
        /// </summary>
        public VehicleDataSource(Vehicle ContainingVehicle, List<string> ModuleIdList) : base("VEHICLE")
        {
            // Load the available calculatable PIDs
            InitializeCalcPids();

            foreach (string moduleId in ModuleIdList)
            {
                try
                {
                    ModuleDataSource moduleDs = new ModuleDataSource(ContainingVehicle, moduleId);
                    AddDataSource(moduleDs);
                    ModulesToProcess.Add(moduleDs);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteDebugString("VehicleDataSource contructor excpetion: " + ex.ToString());
                }
            }

            StartWorker();
        }

        private DataItemInfo GetDataItemInfo(uint Key)
        {
            if (MasterCalcPidInfoList.ContainsKey(Key))
                return MasterCalcPidInfoList[Key];
            else if (ModuleDataSource.MasterPidInfoList.ContainsKey(Key))
                return ModuleDataSource.MasterPidInfoList[Key];
            else
                return null;
        }

        public void SetDesiredDeviceType(VehicleDeviceType Type)
        {
            DesiredDeviceType = Type;
        }

        /// <summary>
        /// The old device is closed and Device cleared before the blocking open, so Status sees no
        /// device meanwhile. If the open fails, Device stays null.
        /// </summary>
        private bool ConnectDevice()
        {
            // Close the old device
            if (Device != null)
            {
                Device.CloseDevice();
            }
            Device = null;

            // Open the new device
            VehicleDevice newDevice = VehicleDevice.OpenDevice(DesiredDeviceType);

            // See if the new device is connected
            if (newDevice != null)
            {
                Device = newDevice;
                return true;
            }
            else
            {
                return false;
            }
        }

        internal void DisconnectDevice()
        {
            if (Device != null)
            {
                Device.CloseDevice();
            }
            Device = null;
        }

        public void RequestConnectionStatus(ConnectionStatus NewStatus)
        {
            DesiredStatus = NewStatus;
        }

        /// <summary>
        /// One pass polls at most one module. Idle paths sleep 100 ms so the loop does not spin.
        /// Cancellation is checked only at the top, so a pass that is already running, including a
        /// blocking open, finishes first.
        /// </summary>
        private async Task WorkerTask(CancellationToken ct)
        {
            while (!ct.IsCancellationRequested)
	        {
                // Detect action
                switch (DesiredStatus)
                {
                    case ConnectionStatus.Connected:
                    case ConnectionStatus.Connecting:
                        if (Device == null)
                        {
                            // After any open attempt, the next one waits ConnectionRetryTimeout
                            // ms. For example, a failure at t=5000 with 1000 ms means no retry
                            // before t=6001.
                            if (Time.GetCurrentTimeMillis() > ConnectionFailureTime + ConnectionRetryTimeout)
                            {
                                // This flag lets Status report Connecting while ConnectDevice
                                // blocks.
                                DeviceOpening = true;
                                if (ConnectDevice())     // This is the blocking call
                                {
                                    // We are connected
                                    ConnectionFailureTime = Time.GetCurrentTimeMillis();
                                }
                                else
                                {
                                    // Unable to connect, try again in a little while
                                    ConnectionFailureTime = Time.GetCurrentTimeMillis();
                                }
                                DeviceOpening = false;
                            }
                            else
                            {
                                Time.Sleep(100);
                            }
                        }
                        else
                        {
                            if (ModulesToProcess.Count > 0)
                            {
                                // Make work on a single module data source, from top of the list
                                var moduleDataSource = ModulesToProcess[0];
                                // Round robin: take the front module, poll it, and append it at
                                // the back. Exceptions from Worker are logged and passed over, so
                                // the module always goes back in the list.
                                ModulesToProcess.RemoveAt(0);

                                // Request some data
                                try
                                {
                                    moduleDataSource.Worker();
                                }
                                catch (Exception ex)
                                {
                                    DebugLog.WriteDebugString("ModuleDataSource Worker exception: " + ex.ToString());
                                }
                                
                                // Replace module at bottom of list;

                                ModulesToProcess.Add(moduleDataSource);

                                try
                                {
                                    // Calculations run after every module poll, so they read the
                                    // newest values in PidDataStore.
                                    ProcessCalcPids();
                                }
                                catch (Exception ex)
                                {
                                    DebugLog.WriteDebugString("ProcessCalcPids excpetion: " + ex.ToString());
                                }

                                // Count how many modules have failed
                                uint errCount = 0;
                                foreach (ModuleDataSource module in ModulesToProcess)
                                {
                                    // A module counts as failed only after more than 3 retries,
                                    // that is from the 4th on.
                                    if (module.ConnectionRetries > 3)
                                    {
                                        errCount++;
                                    }
                                }

                                // The list is non-empty here, so this is true only when every
                                // module has failed. Statuses are reset before the device is
                                // closed so the next connection starts with clean retry counts.
                                if (errCount >= ModulesToProcess.Count)
                                {
                                    DebugLog.WriteDebugString("Connection failed 3 times, resetting device");

                                    // All modules failed
                                    // Close OBD device so next worker task attempts to open connection again
                                    foreach (ModuleDataSource module in ModulesToProcess)
                                    {
                                        module.ResetStatus();
                                    }

                                    DisconnectDevice();
                                }
                            }
                            else
                            {
                                Time.Sleep(100);
                            }
                        }
                        break;

                    case ConnectionStatus.NotConnected:
                        // Closing happens once; afterwards Device is null and this branch only
                        // sleeps.
                        if (Device != null)
                        {
                            // Forget any modules' timeouts
                            foreach(ModuleDataSource module in ModulesToProcess)
                            {
                                module.ResetStatus();
                            }

                            DisconnectDevice();
                        }

                        Time.Sleep(100);
                        break;

                    default:
                        break;
                }
            }
	    }

        /// <summary>
        /// IsWorkerRunning only checks whether a cancellation source exists. StopWorker clears it,
        /// which lets StartWorker start a new loop. WorkerTask contains no await, so it runs
        /// synchronously on the LongRunning thread that waits on it.
        /// </summary>
        public void StartWorker()
        {
            if (!IsWorkerRunning)
            {
                if (WorkerTaskCancel != null)
                {
                    WorkerTaskCancel.Dispose();
                }
                
                // Initialize; the task keeps its own token, so a later stop or restart cannot
                // change what it watches.
                WorkerTaskCancel = new CancellationTokenSource();
                CancellationToken Token = WorkerTaskCancel.Token;

                Task.Factory.StartNew(
                    () => { this.WorkerTask(Token).Wait(); },
                    TaskCreationOptions.LongRunning);
            }
        }

        /// <summary>
        /// Cancellation is observed only at the top of the worker loop.
        /// </summary>
        public void StopWorker()
        {
            if (WorkerTaskCancel != null)
            {
                WorkerTaskCancel.Cancel();
                WorkerTaskCancel.Dispose();
                WorkerTaskCancel = null;
            }
        }

        private bool IsWorkerRunning
        {
            get
            {
                return (WorkerTaskCancel != null);
            }
        }




        /// <summary>
        /// Keys 1002 to 1005 share the Calc1002 callbacks, and with them one set of state fields;
        /// only the engine power key is reported from it.
        /// </summary>
        private void InitializeCalcPids()
        {
            //Lists of calculated PIDs
            Dictionary<uint, CalcPidInfo> list = new Dictionary<uint, CalcPidInfo>();

            list.Add(CalcPidKey.VehicleAcceleration,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.VehicleAcceleration,
                        "Vehicle Acceleration",
                        Unit.Acceleration_Gravity),
                    CalcVehicleAcceleration_Prepare,
                    CalcVehicleAcceleration_GetRequiredPids,
                    CalcVehicleAcceleration_Process));
            
            list.Add(CalcPidKey.EstimatedEnginePower,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.EstimatedEnginePower,
                        "Estimated Engine Power",
                        Unit.Power_MechanicalHorsepower),
                    Calc1002_Prepare,
                    Calc1002_GetRequiredPids,
                    Calc1002_Process));

            list.Add(CalcPidKey.EstimatedEngineTorque,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.EstimatedEngineTorque,
                        "Estimated Engine Torque",
                        Unit.Torque_PoundFeet),
                    Calc1002_Prepare,
                    Calc1002_GetRequiredPids,
                    Calc1002_Process));

            list.Add(CalcPidKey.EstimatedWheelPower,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.EstimatedWheelPower,
                        "Estimated Wheel Power",
                        Unit.Power_MechanicalHorsepower),
                    Calc1002_Prepare,
                    Calc1002_GetRequiredPids,
                    Calc1002_Process));

            list.Add(CalcPidKey.EstimatedWheelTorque,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.EstimatedWheelTorque,
                        "Estimated Wheel Torque",
                        Unit.Torque_PoundFeet),
                    Calc1002_Prepare,
                    Calc1002_GetRequiredPids,
                    Calc1002_Process));

            list.Add(CalcPidKey.CalculatedFuelFlow,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.CalculatedFuelFlow,
                        "Calculated Fuel Flow",
                        Unit.VolumeFlowRate_GallonsUSPerHour),
                    Calc1006_Prepare,
                    Calc1006_GetRequiredPids,
                    Calc1006_Process));

            list.Add(CalcPidKey.CalculatedFuelEconomyInstant,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.CalculatedFuelEconomyInstant,
                        "Calculated Instant Fuel Economy",
                        Unit.FuelEconomy_MilesPerGallonUS),
                    Calc1007_Prepare,
                    Calc1007_GetRequiredPids,
                    Calc1007_Process));

            list.Add(CalcPidKey.CalculatedFuelEconomyAverageThisTrip,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.CalculatedFuelEconomyAverageThisTrip,
                        "Calculated Average Fuel Economy This Drive",
                        Unit.FuelEconomy_MilesPerGallonUS),
                    Calc1008_Prepare,
                    Calc1008_GetRequiredPids,
                    Calc1008_Process));

            list.Add(CalcPidKey.CalculatedFuelFlowTotalThisTrip,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.CalculatedFuelFlowTotalThisTrip,
                        "Calculated Fuel Flow Total This Drive",
                        Unit.Volume_GallonsUS),
                    Calc1009_Prepare,
                    Calc1009_GetRequiredPids,
                    Calc1009_Process));

            list.Add(CalcPidKey.CalculatedTotalDistanceThisTrip,
                new CalcPidInfo(
                    new DataItemInfo(
                        null,
                        DataSource.DataType.UNKNOWN,
                        CalcPidKey.CalculatedTotalDistanceThisTrip,
                        "Calculated Total Distance Travelled This Drive",
                        Unit.Distance_Kilometers),
                    Calc1010_Prepare,
                    Calc1010_GetRequiredPids,
                    Calc1010_Process));

            MasterCalcPidInfoList = list;

            // Register the calculated PIDs in the data item dictionary
            foreach (var info in MasterCalcPidInfoList.Values)
            {
                DataItemDictionary.Add(info.PidKey, info);
            }
        }

        /// <summary>
        /// Builds the set of calculated keys needed this pass: those in MonitoringList plus,
        /// transitively, their calculated prerequisites. A newly needed key is only prepared on its
        /// first pass; calculation starts on the next pass. Keys no longer needed release their
        /// reference counts.
        /// </summary>
        private void ProcessCalcPids()
        {
            //Determine waht calculated PIDs are actually being monitored
            List<uint> CalcPids = new List<uint>();

            // The Contains check stops revisits, so dependency cycles end. Required PIDs that are
            // not calculated are skipped here.
            void ProcessForDependantCalcPids(uint Pid)
            {
                foreach (uint pid in MasterCalcPidInfoList[Pid].GetRequiredPids())
                {
                    if (MasterCalcPidInfoList.ContainsKey(pid) && !CalcPids.Contains(pid))
                    {
                        // We don't know about this calc PID, but we know it's required (recursive call)
                        CalcPids.Add(pid);
                        ProcessForDependantCalcPids(pid);
                    }
                }

                return;
            }

            // From PIDs that are currently monitored (as requested by Views), locate PIDs that are calculated values and add them to the list .

            uint[] monitoringBackup = new uint[MonitoringList.Count];
            MonitoringList.CopyTo(monitoringBackup);      // Backup master listing to prevent listing updated by external process

            foreach (var additionPid in monitoringBackup)
            {
                if (MasterCalcPidInfoList.ContainsKey(additionPid))
                {
                    CalcPids.Add(MasterCalcPidInfoList[additionPid].PidKey);
                }
            }

            uint[] calcPidsBackup = new uint[CalcPids.Count];
            // The recursion adds to CalcPids, so iterating CalcPids directly would throw for a
            // modified list.
            CalcPids.CopyTo(calcPidsBackup);    // Backup master listing to prevent listing updated by external process

            // For each added PID, also include its prerequisite calculated PIDs (if they exist) by looking through its dependency list
            foreach (uint outerPid in calcPidsBackup)
            {
                ProcessForDependantCalcPids(outerPid);
            }

            // Directly monitored keys come before their dependencies. A dependent such as 1008 can
            // therefore run before 1009 or 1010 in the same pass and read their values from the
            // previous pass.
            foreach (uint requestedCalcPidKey in CalcPids)
            {
                // If this calc PID has not been started, rush processing on it - otherwise just let it continue its work
                if (!CalcPidsMonitored.Contains(requestedCalcPidKey))
                {
                    // Prepare it
                    MasterCalcPidInfoList[requestedCalcPidKey].Prepare();

                    // Get its required PIDs, and add them to the overall list (detect and avoid duplicates)
                    foreach (uint reqPid in MasterCalcPidInfoList[requestedCalcPidKey].GetRequiredPids())
                    {
                        // Reference count per input PID. For example, 1001 and 1010 both need
                        // VehicleSpeed, giving a count of 2; dropping one leaves 1.
                        if (CalcRequiredPids.ContainsKey(reqPid))
                            CalcRequiredPids[reqPid]++;
                        else
                            CalcRequiredPids[reqPid] = 1;
                    }
                    

                    CalcPidsMonitored.Add(requestedCalcPidKey);
                }
                else
                {
                    // Continue processing it
                    MasterCalcPidInfoList[requestedCalcPidKey].ProcessCalculation();
                }
            }

            // Remove all unmonitored calcultated PIDs
            List<uint> removeList = new List<uint>();
            // Removals are collected first because removing from CalcPidsMonitored while
            // enumerating it would throw.
            foreach (uint monPid in CalcPidsMonitored)
            {
                if(!CalcPids.Contains(monPid))
                    removeList.Add(monPid);
            }

            foreach (uint rmPid in removeList)
            {
                // Remove its prerequisited PIDs from the prerequisite listing
                foreach (var reqPid in MasterCalcPidInfoList[rmPid].GetRequiredPids())
                {
                    if (CalcRequiredPids.ContainsKey(reqPid))
                    {
                        CalcRequiredPids[reqPid] = CalcRequiredPids[reqPid] - 1;

                        // A key is dropped at zero, so CalcRequiredPids contains only PIDs some
                        // calculation still needs.
                        if(CalcRequiredPids[reqPid] == 0)
                            CalcRequiredPids.Remove(reqPid);
                    }
                }

                // Finally, removed this calcPid from the list
                CalcPidsMonitored.Remove(rmPid);
            }
        }

        /// <summary>
        /// Listeners are notified first, then the value is stored. Storing it in PidDataStore makes
        /// it an input for dependent calculations such as 1007 to 1009.
        /// </summary>
        private void ReportDataForPid(CalcPidInfo Info, double Value)
        {
            List<DataValue> newValueList = new List<DataValue>();
            DataValue Metric = new DataValue(Info.PidKey, Info.Unit, Value);

            newValueList.Add(Metric);
            OnDataUpdate(newValueList);

            PidDataStore[Info.PidKey] = Metric;
        }

        private void CalcVehicleAcceleration_Prepare()
        {
            // After a reset, the first Process call only records a baseline speed.
            Calc1001_LastSpeedValue = null;
            Calc1001_LastSpeedTime = Time.GetCurrentTimeMillis();
            Calc1001_SmoothedValue = 0;
        }

        private List<uint> CalcVehicleAcceleration_GetRequiredPids()
        {
            List<uint> list = new List<uint>();
            list.Add(ModuleDataSource.PidKey.VehicleSpeed);
            return list;
        }

        /// <summary>
        /// Reports the acceleration of the vehicle from the latest two vehicle speed data values. Unit is (g)
        /// </summary>
        private void CalcVehicleAcceleration_Process()
        {
            uint reqPidKey = ModuleDataSource.PidKey.VehicleSpeed;

            // Wait until there are two readings
            if (Calc1001_LastSpeedValue != null && PidDataStore.ContainsKey(reqPidKey))
            {
                DataValue Value = PidDataStore[reqPidKey];

                // Only a newer sample is used; rereading the same sample does nothing.
                if (Calc1001_LastSpeedValue.TimeStamp < Value.TimeStamp)
                {
                    // acceleration [g] = (delta) converted from km/h to m/s / deltaT sec / gravity constant
                    double speedChange = Value.ToNumeric() - Calc1001_LastSpeedValue.ToNumeric();
                    // The interval runs from the last time the speed changed, not from the last
                    // sample. For example, 50 km/h at t=1000, 50 at t=2000 and 54 at t=3000 gives
                    // 4 km/h over 2 s, about 0.057 g.
                    double deltaTSeconds = (double)(Value.TimeStamp - Calc1001_LastSpeedTime) / 1000;
                    // A zero interval yields 0 instead of a division by zero.
                    double accel = deltaTSeconds == 0 ? 0 : (((speedChange) * 1000 / 3600) / deltaTSeconds) / 9.80665; // acceleration

                    // Differences under 0.01 g snap straight to the new value.
                    if (Math.Abs(accel - Calc1001_SmoothedValue) < 0.01)
                    {
                        // This value is less than the minimum digit we show, just assign, we don't want to do time consuming calcs for it
                        Calc1001_SmoothedValue = accel;
                    }
                    else
                    {
                        Calc1001_SmoothedValue += (accel - Calc1001_SmoothedValue) / Calc1001_SmoothingFactor;
                    }

                    // Send to Data Event Handler(s)
                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.VehicleAcceleration], Calc1001_SmoothedValue);

                    Calc1001_LastSpeedValue = Value;
                    
                    // Keeping the old time while the speed holds spreads the next change over the
                    // whole flat period.
                    if(speedChange != 0)
                        Calc1001_LastSpeedTime = Value.TimeStamp;
                }
            }
            else if (PidDataStore.ContainsKey(reqPidKey))
            {
                Calc1001_LastSpeedValue = PidDataStore[reqPidKey];
            }
        }

        private void Calc1002_Prepare()
        {
            Calc1002_LastMafValue = null;
            Calc1002_LastMafTime = Time.GetCurrentTimeMillis();
        }

        private List<uint> Calc1002_GetRequiredPids()
        {
            List<uint> list = new List<uint>();

            list.Add(ModuleDataSource.PidKey.MafAirFlow);

            return list;
        }

        private void Calc1002_Process()
        {
            uint reqPidKey = ModuleDataSource.PidKey.MafAirFlow;

            // Wait until there are two readings
            if (Calc1002_LastMafValue != null && PidDataStore.ContainsKey(reqPidKey))
            {
                DataValue Value = PidDataStore[reqPidKey];

                if (Calc1002_LastMafValue.TimeStamp < Value.TimeStamp)
                {
                    // Calculation is in gal/hours/hp

                    double flow = Value.ToNumeric() / Calc1002_AirFuelRatio / Calc1002_FuelDensity;
                    // Worked example: a MafAirFlow reading of 100 gives flow 0.01111, eff
                    // 0.000526, pwr 21.1 and result about 125.
                    double eff = Calc1002_BrakeSpecificFuelConsumption * 3.7854 / 3600;
                    double pwr = flow / eff;
                    double result = pwr * 5.92;         // Convert from kW to hp

                    // A drop is shown at once. A rise moves 1/1.33, about 75%, of the gap; for
                    // example, smoothed 100 and result 140 gives 130.
                    if (result < Calc1002_SmoothedValue)
                    {
                        // This is a new value, just assign it (eliminate lag when value decreases, this is intended)
                        Calc1002_SmoothedValue = result;
                    }
                    else
                    {
                        // Continue following with smoothing function, this value is increasing
                        Calc1002_SmoothedValue += (result - Calc1002_SmoothedValue) / Calc1002_SmoothingFactor;
                    }

                    // Report this for each dependant PID
                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.EstimatedEnginePower], Calc1002_SmoothedValue);      // Listed in (hp)

                    Calc1002_LastMafValue = Value;
                }
            }
            else if (PidDataStore.ContainsKey(reqPidKey))
            {
                Calc1002_LastMafValue = PidDataStore[reqPidKey];
            }
        }

        private void Calc1006_Prepare()
        {
            Calc1006_LastMafValue = null;
            Calc1006_LastMafTime = Time.GetCurrentTimeMillis();
        }

        private List<uint> Calc1006_GetRequiredPids()
        {
            List<uint> list = new List<uint>();

            list.Add(ModuleDataSource.PidKey.MafAirFlow);

            return list;
        }

        private void Calc1006_Process()
        {
            uint reqPidKey = ModuleDataSource.PidKey.MafAirFlow;

            // Wait until there are two readings
            if (Calc1006_LastMafValue != null && PidDataStore.ContainsKey(reqPidKey))
            {
                DataValue Value = PidDataStore[reqPidKey];

                if (Calc1006_LastMafValue.TimeStamp < Value.TimeStamp)
                {
                    // Value is fuel flow (gal/hours)

                    double flow = Value.ToNumeric() / Calc1006_AirFuelRatio / Calc1006_FuelDensity * 3600 / 3.7854;

                    // With factor 1 the smoothed value equals the newest flow. For example, a
                    // reading of 100 gives 100 / 14.64 / 720 * 3600 / 3.7854, about 9.02 gal/h.
                    Calc1006_SmoothedValue += (flow - Calc1006_SmoothedValue) / Calc1006_SmoothingFactor;

                    // Report this for each dependant PID
                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.CalculatedFuelFlow], Calc1006_SmoothedValue);      // Listed in (gal/h)

                    Calc1006_LastMafValue = Value;
                }
            }
            else if (PidDataStore.ContainsKey(reqPidKey))
            {
                Calc1006_LastMafValue = PidDataStore[reqPidKey];
            }
        }

        private void Calc1007_Prepare()
        {
            Calc1007_LastFlowValue = null;
        }

        private List<uint> Calc1007_GetRequiredPids()
        {
            List<uint> list = new List<uint>();

            list.Add(CalcPidKey.CalculatedFuelFlow);
            list.Add(ModuleDataSource.PidKey.VehicleSpeed);

            return list;
        }

        private void Calc1007_Process()
        {
            // Wait until there are two readings
            foreach (uint pid in Calc1007_GetRequiredPids())
            {
                // This returns until both fuel flow and speed are stored. Fuel flow is stored only
                // after 1006 has reported once.
                if (!PidDataStore.ContainsKey(pid))
                    return;
            }

            uint reqPidKeyFlow = CalcPidKey.CalculatedFuelFlow;
            uint reqPidKeySpeed = ModuleDataSource.PidKey.VehicleSpeed;

            if (Calc1007_LastFlowValue == null )
            {
                // If init is possible
                if (PidDataStore.ContainsKey(reqPidKeyFlow))
                {
                    Calc1007_LastFlowValue = PidDataStore[reqPidKeyFlow];
                }
            }
            else
            {              
                // Fetch latest data
                DataValue FlowValue = PidDataStore[reqPidKeyFlow];
                DataValue SpeedValue = PidDataStore[reqPidKeySpeed];

                // If flow data is updated
                if (Calc1007_LastFlowValue.TimeStamp < FlowValue.TimeStamp)
                {
                    // Calculate instant fuel economy
                    double flow = FlowValue.ToUnit(Unit.VolumeFlowRate_GallonsUSPerHour);
                    double speed = SpeedValue.ToUnit(Unit.Speed_MilesPerHour);
                    // Zero flow is reported as 0 to avoid dividing by zero. For example, 60 mph at
                    // 2 gal/h gives 30 mpg.
                    double result = flow == 0 ? 0 : (speed / flow);

                    Calc1007_SmoothedValue += (result - Calc1007_SmoothedValue) / Calc1007_SmoothingFactor;

                    // Report this for each dependant PID
                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.CalculatedFuelEconomyInstant], Calc1007_SmoothedValue);      // Listed in (mpg)

                    Calc1007_LastFlowValue = FlowValue;
                }
            }
        }

        private void Calc1008_Prepare()
        {
            Calc1008_LastFlowValue = null;
        }

        private List<uint> Calc1008_GetRequiredPids()
        {
            List<uint> list = new List<uint>();

            // Both inputs are calculated keys, so monitoring 1008 alone also pulls in 1009, 1010
            // and, through 1009, 1006.
            list.Add(CalcPidKey.CalculatedFuelFlowTotalThisTrip);
            list.Add(CalcPidKey.CalculatedTotalDistanceThisTrip);

            return list;
        }

        private void Calc1008_Process()
        {
            // Wait until there are two readings
            foreach (uint pid in Calc1008_GetRequiredPids())
            {
                if (!PidDataStore.ContainsKey(pid))
                    return;
            }

            uint reqPidKeyFlow = CalcPidKey.CalculatedFuelFlowTotalThisTrip;
            uint reqPidKeySpeed = CalcPidKey.CalculatedTotalDistanceThisTrip;

            // The first call with both inputs stored records a baseline and reports nothing.
            if (Calc1008_LastFlowValue == null || Calc1008_LastSpeedValue == null)
            {
                // If init is possible
                if (PidDataStore.ContainsKey(reqPidKeyFlow))
                {
                    Calc1008_LastFlowValue = PidDataStore[reqPidKeyFlow];
                }

                if (PidDataStore.ContainsKey(reqPidKeySpeed))
                {
                    Calc1008_LastSpeedValue = PidDataStore[reqPidKeySpeed];
                }
            }
            else
            {
                // Fetch latest data
                DataValue FlowValue = PidDataStore[reqPidKeyFlow];
                DataValue SpeedValue = PidDataStore[reqPidKeySpeed];

                // If flow data is updated
                if (Calc1008_LastFlowValue.TimeStamp < FlowValue.TimeStamp && Calc1008_LastSpeedValue.TimeStamp < SpeedValue.TimeStamp)
                {
                    double flow = FlowValue.ToUnit(Unit.Volume_GallonsUS);
                    double speed = SpeedValue.ToUnit(Unit.Distance_Miles);
                    // Totals under 0.001 gal report 0 so the start of a trip does not give a huge
                    // figure. For example, 10 miles on 0.5 gal gives 20 mpg.
                    double result = flow < 0.001 ? 0 : (speed / flow);

                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.CalculatedFuelEconomyAverageThisTrip], result);      // Listed in (mpg)

                    Calc1008_LastFlowValue = FlowValue;
                    Calc1008_LastSpeedValue = SpeedValue;
                }
            }
        }

        private void Calc1009_Prepare()
        {
            Calc1009_LastFlowValue = null;
        }

        private List<uint> Calc1009_GetRequiredPids()
        {
            List<uint> list = new List<uint>();

            list.Add(CalcPidKey.CalculatedFuelFlow);

            return list;
        }

        private void Calc1009_Process()
        {
            uint reqPidKey = CalcPidKey.CalculatedFuelFlow;

            // Wait until there are two readings
            if (Calc1009_LastFlowValue == null)
            {
                // The first sample is only a baseline; fuel before it is not counted.
                if (PidDataStore.ContainsKey(reqPidKey))
                {
                    Calc1009_LastFlowValue = PidDataStore[reqPidKey];
                }
            }
            else
            {
                DataValue Value = PidDataStore[reqPidKey];

                // The newer rate is multiplied by the time since the previous sample. For example,
                // 3.6 gal/h, which is 0.001 gal/s, over 500 ms adds 0.0005 gal.
                if (Calc1009_LastFlowValue.TimeStamp < Value.TimeStamp)
                {
                    // 1. Convert the captured value to gallons per second
                    // 2. Convert difference in time to seconds
                    // 3. Multiply 1. by 2., give us the amount of gallons flowed since last observed value
                    // 4. Add 3. to running total

                    double flowGallons = Value.ToUnit(Unit.VolumeFlowRate_GallonsUSPerSecond) * 
                        Unit.Time_Milliseconds.ConvertTo(Value.TimeStamp - Calc1009_LastFlowValue.TimeStamp, Unit.Time_Seconds);
                    
                    // Prepare clears only the baseline, not this total, so the total keeps
                    // accumulating for the life of this object.
                    Calc1009_FlowTotalGallons += flowGallons;

                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.CalculatedFuelFlowTotalThisTrip], Calc1009_FlowTotalGallons);      // Listed in (gal)

                    Calc1009_LastFlowValue = Value;
                }
            }
        }

        private void Calc1010_Prepare()
        {
            Calc1010_LastSpeedValue = null;
        }

        private List<uint> Calc1010_GetRequiredPids()
        {
            List<uint> list = new List<uint>();
            list.Add(ModuleDataSource.PidKey.VehicleSpeed);
            return list;
        }

        private void Calc1010_Process()
        {
            uint reqPidKey = ModuleDataSource.PidKey.VehicleSpeed;

            // Wait until there are two readings
            if (Calc1010_LastSpeedValue == null)
            {
                if (PidDataStore.ContainsKey(reqPidKey))
                {
                    Calc1010_LastSpeedValue = PidDataStore[reqPidKey];
                }
            }
            else
            {
                DataValue Value = PidDataStore[reqPidKey];

                if (Calc1010_LastSpeedValue.TimeStamp < Value.TimeStamp)
                {
                    // The newer speed is multiplied by the time since the previous sample. For
                    // example, 90 km/h, which is 0.025 km/s, over 2000 ms adds 0.05 km.
                    double distKm = Value.ToUnit(Unit.Speed_KilometersPerSecond) *
                         Unit.Time_Milliseconds.ConvertTo(Value.TimeStamp - Calc1010_LastSpeedValue.TimeStamp, Unit.Time_Seconds);

                    // Prepare clears only the baseline, not this total, so distance keeps
                    // accumulating for the life of this object.
                    Calc1010_DistanceTotalKm += distKm;

                    ReportDataForPid(MasterCalcPidInfoList[CalcPidKey.CalculatedTotalDistanceThisTrip], Calc1010_DistanceTotalKm);      // Listed in (km)

                    Calc1010_LastSpeedValue = Value;
                }
            }
        }
    }
}
