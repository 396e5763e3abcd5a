/*
 * Drives the vehicle data layer against PassThruScopeDevice. Each test seeds its simulated ECU
 * with engine speed 3000 on PID 0x0C and vehicle speed 80 on PID 0x0D. Each test gets its own
 * Vehicle and data source aimed at that device, and Dispose destroys the source. The tests cover
 * connection states, live values, detection of unsupported PIDs, subscriptions by identifier,
 * channel lock ranges, derived acceleration, fuel flow and distance, and CSV logging, including a
 * stop while another thread writes. WaitFor, shared with the other test classes, polls every 10
 * ms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EvraNo.Common;
using EvraNo.DataLog;
using EvraNo.DataSource;
using EvraNo.VehicleApi;
using Xunit;
using Status = EvraNo.VehicleApi.VehicleDataSource.ConnectionStatus;

namespace EvraNo.Tests
{
    public class VehicleTests : IDisposable
    {
        private readonly Vehicle vehicle = new Vehicle();

        public VehicleTests()
        {
            // Attached and the ECU are static, so the constructor resets them for every test.
            // NoDeviceNeverConnects sets Attached to false and relies on this reset.
            PassThruScopeDevice.Attached = true;
            PassThruScopeDevice.Ecu.Clear();
            PassThruScopeDevice.Ecu.SetValue(0x0C, 3000);
            PassThruScopeDevice.Ecu.SetValue(0x0D, 80);
            vehicle.CreateVehicleDataSource();
            vehicle.ConnectedDataSource.SetDesiredDeviceType(VehicleDeviceType.PassThruScopeRedirect);
        }

        public void Dispose()
        {
            vehicle.DestroyVehicleDataSource();
        }

        /// <summary>
        /// Returns true as soon as the condition holds, and false once it has stayed false past the
        /// limit. The condition runs on the calling thread.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Thread.Sleep(10);
            }
            return true;
        }

        private VehicleDataSource Source => vehicle.ConnectedDataSource;

        [Fact]
        public void ConnectsAndDisconnects()
        {
            var seen = new List<Status> { Source.Status };
            Source.RequestConnectionStatus(Status.Connected);
            Assert.True(WaitFor(() =>
            {
                // A status is recorded only when it differs from the last one recorded, so the
                // path must go through Connecting. Distinct folds any repeats.
                if (seen.Last() != Source.Status) seen.Add(Source.Status);
                return Source.Status == Status.Connected;
            }));
            Assert.Equal(new[] { Status.NotConnected, Status.Connecting, Status.Connected }, seen.Distinct().ToArray());

            Source.RequestConnectionStatus(Status.NotConnected);
            // Disconnecting must also release the device, not just change the status.
            Assert.True(WaitFor(() => Source.Status == Status.NotConnected && Source.Device == null));
        }

        [Fact]
        public void NoDeviceNeverConnects()
        {
            PassThruScopeDevice.Attached = false;
            Source.RequestConnectionStatus(Status.Connected);
            // Without a device, neither a device nor a Connected status may appear within 1.5 s.
            Assert.False(WaitFor(() => Source.Device != null || Source.Status == Status.Connected, 1500));
        }

        [Fact]
        public void DeliversLiveValuesAndFindsUnsupportedPids()
        {
            var values = new Dictionary<uint, DataValue>();
            // In OBD-II, 0x10 is mass air flow and 0x43 is absolute load. They come back under
            // keys 10009 and 10002.
            PassThruScopeDevice.Ecu.SetValue(0x10, 3.45);
            PassThruScopeDevice.Ecu.SetValue(0x43, 150.2);
            foreach (uint key in new uint[] { 10033, 10105, 10009, 10002, 10034 })
            {
                Source.SubscribeToDataItemUpdate("#" + key, v => { lock (values) values[v.PidKey] = v; });
            }
            Source.RequestConnectionStatus(Status.Connected);

            // Four of the five keys answer, because the ECU has no value for 10034.
            Assert.True(WaitFor(() => { lock (values) return values.Count == 4; }));
            Assert.Equal(3000, values[10033].ToNumeric());
            Assert.Equal(3.45, values[10009].ToNumeric(), 6);
            Assert.Equal(150.2, values[10002].ToNumeric(), 1);
            // 80 km/h is 49.71 mph.
            Assert.Equal(49.71, values[10105].ToUnit(Unit.Speed_MilesPerHour), 2);

            // The ECU has no coolant temperature, so detection gives up on it.
            Assert.True(WaitFor(() => vehicle.ModulePidStatus["obdii"].TryGetValue(10034, out var s) && s.Status == VehiclePidStatus.SupportedStatusEnum.NotSupported));
            Assert.False(values.ContainsKey(10034));
        }

        [Fact]
        public void PartialIdentifierDeliversEachValueOnceAndModulesLeave()
        {
            var calls = new Dictionary<DataValue, int>();
            // ::SPEED matches two items here. Each DataValue object must reach the callback once,
            // so any count of 2 fails.
            Source.SubscribeToDataItemUpdate("::SPEED", v => { lock (calls) calls[v] = calls.TryGetValue(v, out int n) ? n + 1 : 1; });
            Source.RequestConnectionStatus(Status.Connected);
            Assert.True(WaitFor(() => { lock (calls) return calls.Keys.Select(v => v.PidKey).Distinct().Count() == 2; }));
            lock (calls) Assert.All(calls.Values, n => Assert.Equal(1, n));

            // A removed module no longer belongs to the vehicle.
            var module = Source.Children[0];
            Assert.True(Source.RemoveDataSource(module));
            // After removal, the path holds only the module's own identifier between colons.
            Assert.Equal(":" + module.Identifier + ":", module.FullIdentifierPath);
        }

        [Fact]
        public void LocksDoNotOverlap()
        {
            var device = VehicleDevice.OpenDevice(VehicleDeviceType.PassThruScopeRedirect);
            try
            {
                var channel = device.ConnectChannel(VehicleProtocol.ISO15765_11BIT_500K);
                Assert.NotNull(channel.LockRequest(0x7DF, 0x7E8));
                // Receiving 0x7E0 to 0x7EF takes in 0x7E8, which is locked already.
                var range = new Channel.LockId { Id = 0x7E0, Mask = 0xFFFFFFF0 };
                Assert.Null(channel.LockRequest(new Channel.LockId { Id = 0x7E0, Mask = 0xFFFFFFFF }, range));
                // The same first id 0x7E0 locks once the second id is the single 0x7E9, which the
                // 0x7E8 lock does not cover.
                Assert.NotNull(channel.LockRequest(0x7E0, 0x7E9));
            }
            finally
            {
                // Closing in finally releases the device even when an assert throws.
                device.CloseDevice();
            }
        }

        [Fact]
        public void CalculatesAccelerationFuelFlowAndDistance()
        {
            var values = new Dictionary<uint, DataValue>();
            double topAcceleration = 0;
            // 1001, 1006 and 1010 are the derived acceleration, fuel flow and distance items that
            // the test checks.
            foreach (uint key in new uint[] { 1001, 1006, 1010 })
            {
                Source.SubscribeToDataItemUpdate("#" + key, v =>
                {
                    lock (values) values[v.PidKey] = v;
                    if (v.PidKey == 1001) topAcceleration = Math.Max(topAcceleration, v.ToNumeric());
                });
            }
            PassThruScopeDevice.Ecu.SetValue(0x10, 20.0);
            Source.RequestConnectionStatus(Status.Connected);
            Assert.True(WaitFor(() => Source.Status == Status.Connected));

            // Speed climbs 20 km/h a second (0.57 g) while the airflow rises.
            for (int step = 1; step <= 20; step++)
            {
                Thread.Sleep(100);
                // Each 100 ms step adds 2 km/h and 1 to the airflow. 20 km/h per second is 5.56
                // m/s², which divided by 9.80665 is about 0.57 g.
                PassThruScopeDevice.Ecu.SetValue(0x0D, 80 + 2 * step);
                PassThruScopeDevice.Ecu.SetValue(0x10, 20.0 + step);
            }
            lock (values)
            {
                Assert.InRange(topAcceleration, 0.15, 3.0);
                Assert.InRange(values[1006].ToNumeric() * 14.64 * 720 / 3600 * 3.7854, 35.0, 40.0001);
                // The distance range, in km, runs from 80 km/h for 1 s to 120 km/h for 3 s.
                Assert.InRange(values[1010].ToNumeric(), 80 / 3600.0 * 1.0, 120 / 3600.0 * 3.0);
            }
        }

        [Fact]
        public void LogsMonitoredValuesToCsv()
        {
            string path = Path.GetTempFileName();
            var stream = new FileStream(path, FileMode.Create);
            var logger = new DataLogWriter(stream, "EvraNo");
            Source.SubscribeToDataItemUpdate("#10033", v => { });
            Source.SubscribeToDataItemUpdate("#10105", v => { });
            Source.AddDataSourceOutput(logger);
            Source.StartMonitoring();
            Source.RequestConnectionStatus(Status.Connected);
            // Waits on the writer's size estimate rather than on a row count.
            Assert.True(WaitFor(() => logger.m_estimatedSize > 200));
            Source.StopMonitoring();

            // The writer holds the file stream, and after StopMonitoring the stream must no longer
            // be writable.
            Assert.False(stream.CanWrite);
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            // Four header lines come first: format tag and app name, identifiers with keys, units,
            // then column titles. Each data row is a quoted time in a leading formula cell,
            // followed by the engine value or the speed value, never both.
            Assert.StartsWith("DLFv1,EvraNo,", lines[0]);
            Assert.Equal(",ENGINE_SPEED#10033,VEHICLE_SPEED#10105", lines[1]);
            Assert.Equal(",revolutions per minute,kilometers per hour", lines[2].ToLowerInvariant());
            Assert.Equal("HH:MM:SS,Engine Speed,Vehicle Speed", lines[3]);
            Assert.True(lines.Length > 5);
            Assert.All(lines.Skip(4), row => Assert.Matches("^=\"\\d\\d:\\d\\d:\\d\\d\\.\\d{3}\",(3000,|,80)$", row));

            // Stopping while another thread delivers updates ends the log without an error there.
            var items = new Dictionary<uint, DataItemInfo> { { 10033, ModuleDataSource.MasterPidInfoList[10033] } };
            var update = new List<DataValue> { new DataValue(10033, Unit.RotationalSpeed_RevolutionsPerMinute, 3000.0) };
            // 2000 short runs let the stop land at many points in the feeder's loop. Each run
            // waits for at least one row, so the stop always overlaps writing.
            for (int run = 0; run < 2000; run++)
            {
                var racing = new DataLogWriter(new MemoryStream(), "EvraNo");
                racing.OnStartMonitoring(items);
                Exception error = null;
                int rows = 0;
                var feeder = new Thread(() =>
                {
                    try
                    {
                        while (racing.Monitoring)
                        {
                            racing.OnDataUpdate(update);
                            Interlocked.Increment(ref rows);
                        }
                    }
                    catch (Exception e) { error = e; }
                });
                feeder.Start();
                while (Volatile.Read(ref rows) == 0) Thread.Yield();
                racing.OnStopMonitoring();
                feeder.Join();
                // Any exception the feeder caught is carried back here and fails the run.
                Assert.Null(error);
            }
        }
    }
}
