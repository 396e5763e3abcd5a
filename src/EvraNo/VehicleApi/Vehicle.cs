/*
 * Models a serializable vehicle record holding its identity info, the module ids to add or
 * exclude, a trouble code history and per-module PID status, and manages one live data source for
 * it. CreateVehicleDataSource builds that source from the global module ids plus this vehicle's
 * own, minus the disabled ones, and does nothing while a source already exists.
 * DestroyVehicleDataSource stops and disconnects the source and clears it, so a new one can be
 * created. Static members hold a shared vehicle list, filled when the type is first used.
 */
using System;
using System.Collections.Generic;

namespace EvraNo.VehicleApi
{
    [Serializable]
    public class Vehicle
    {
        #region "Vehicle Selection"
        /// <summary>
        /// Added to every vehicle's data source ahead of the vehicle's own module ids, unless the
        /// vehicle disables them.
        /// </summary>
        private static List<string> GlobalModuleIds = new List<string>() { "obdii" };
        private static UInt32 NextVehicleId = 1;

        private static List<Vehicle> Vehicles = LoadVehicleDatabase();

        public static List<VehicleInfo> EnumerateAvailableVehicles()
        {
            return new List<VehicleInfo>();
        }
        public static Vehicle SelectVehicle(VehicleInfo VehInfo)
        {
            return null;
        }

        public static Vehicle SelectVehicle(UInt32 VehicleId)
        {
            return null;
        }

        public static void SaveVehicles()
        {
        }

        public static void LoadVehicles()
        {
            // Replaces the whole shared list with whatever LoadVehicleDatabase returns.
            Vehicles = LoadVehicleDatabase();
        }

        public static List<Vehicle> LoadVehicleDatabase()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// The live connection is not serialized, so a deserialized Vehicle has no data source
        /// until CreateVehicleDataSource is called.
        /// </summary>
        [NonSerialized]
        private VehicleDataSource _ConnectedDataSource;
        public VehicleDataSource ConnectedDataSource { get { return _ConnectedDataSource; } }
        public VehicleInfo Info;
        private string AcesSelectionString;
        private List<string> ModuleIds;
        private List<string> DisabledModuleIds;
        public List<TroubleCodeEvent> TroubleCodeHistory;

        internal Dictionary<string, Dictionary<UInt32, VehiclePidStatus>> ModulePidStatus;

        public Vehicle()
        {
            Info = new VehicleInfo();
            Info.Id = 1;
            Info.Make = "BMW";
            Info.Model = "135i";
            Info.Year = 2009;
            Info.Vin = "12345678901234567";

            AcesSelectionString = "";
            ModuleIds = new List<string>();
            DisabledModuleIds = new List<string>();
            TroubleCodeHistory = new List<TroubleCodeEvent>();
            ModulePidStatus = new Dictionary<string, Dictionary<UInt32, VehiclePidStatus>>();
        }

        ~Vehicle()
        {
        }

        #region "VehicleDataSource Management"
        /// <summary>
        /// Goes through the list of available modules and creates the data source to connect to it
        /// </summary>
        public void CreateVehicleDataSource()
        {
            // An existing source is kept, so edits to ModuleIds or DisabledModuleIds only take
            // effect after DestroyVehicleDataSource. Example: global {obdii}, vehicle {abs},
            // disabled {obdii} yields {abs}.
            if (ConnectedDataSource == null)
            {
                List<string> ModuleIdsForDataSource = new List<string>();
                ModuleIdsForDataSource.AddRange(GlobalModuleIds);
                ModuleIdsForDataSource.AddRange(ModuleIds);
                foreach (string DisabledModuleId in DisabledModuleIds)
                {
                    // Every copy is dropped, so an id listed both globally and for this vehicle is
                    // left out entirely.
                    ModuleIdsForDataSource.RemoveAll(Id => Id == DisabledModuleId);
                }
                _ConnectedDataSource = new VehicleDataSource(this, ModuleIdsForDataSource);
            }
        }
        public void DestroyVehicleDataSource()
        {
            // The worker is stopped before the device is disconnected; the null-conditional calls
            // make this a no-op when no source exists, and clearing the field lets
            // CreateVehicleDataSource build a fresh one.
            ConnectedDataSource?.StopWorker();
            ConnectedDataSource?.DisconnectDevice();
            _ConnectedDataSource = null;
        }
        #endregion
    }
}
