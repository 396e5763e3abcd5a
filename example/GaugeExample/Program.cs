using System;
using System.IO;
using System.Windows.Forms;
using EvraNo.DataLog;
using EvraNo.DataSource;
using EvraNo.Gauges;
using EvraNo.Graphics;
using EvraNo.VehicleApi;

namespace GaugeExample
{
    /// <summary>
    /// Does the host's part: gives the stand-in ECU its engine values, connects a vehicle through
    /// the pass-thru redirect device, shows engine speed on a dial with vehicle speed on its LCD,
    /// and logs the values to CSV when a file name is given.
    ///
    /// GaugeExample [--rpm N] [--speed KMH] [--style Basic|SensorTap_SimpleFlat|WhiteBrushed] [--log FILE.csv]
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            DlThemeStyle style = DlThemeStyle.Basic;
            string logFile = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--rpm": PassThruScopeDevice.Ecu.SetValue(0x0C, double.Parse(args[i + 1])); break;
                    case "--speed": PassThruScopeDevice.Ecu.SetValue(0x0D, double.Parse(args[i + 1])); break;
                    case "--style": style = (DlThemeStyle)Enum.Parse(typeof(DlThemeStyle), args[i + 1]); break;
                    case "--log": logFile = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("usage: GaugeExample [--rpm N] [--speed KMH] [--style Basic|SensorTap_SimpleFlat|WhiteBrushed] [--log FILE.csv]");
                        return 2;
                }
            }

            Vehicle vehicle = new Vehicle();
            vehicle.CreateVehicleDataSource();
            VehicleDataSource source = vehicle.ConnectedDataSource;
            source.SetDesiredDeviceType(VehicleDeviceType.PassThruScopeRedirect);

            // The dial spans the engine speed item's own range.
            var engineSpeed = ModuleDataSource.MasterPidInfoList[10033];
            DlGaugeRenderer gauge = new DlGaugeRenderer();
            gauge.GaugeSettings.GaugeStyle = style;
            gauge.GaugeSettings.Title = engineSpeed.Name;
            gauge.GaugeSettings.Subtitle = "x1000 " + engineSpeed.Unit.ShortString;
            gauge.GaugeSettings.RangeMinimum = engineSpeed.Minimum;
            gauge.GaugeSettings.RangeMaximum = engineSpeed.Maximum;
            gauge.GaugeSettings.RangeMultiplier = 1000;

            Form form = new Form { Text = "Not Connected", ClientSize = new System.Drawing.Size(400, 400) };
            form.Controls.Add(new DlGraphicsSKControl(gauge) { Dock = DockStyle.Fill });

            // The worker delivers values as fast as the ECU answers; the newest is shown by the timer below.
            DataValue engineSpeedValue = null, vehicleSpeedValue = null;
            source.SubscribeToDataItemUpdate("#10033", value => engineSpeedValue = value);
            source.SubscribeToDataItemUpdate("#10105", value => vehicleSpeedValue = value);

            DataLogWriter logger = null;
            if (logFile != null)
            {
                logger = new DataLogWriter(File.Create(logFile), "GaugeExample");
                source.AddDataSourceOutput(logger);
                source.StartMonitoring();
            }
            source.RequestConnectionStatus(VehicleDataSource.ConnectionStatus.Connected);

            // The title follows the connection status, and the gauge takes each new value, so that
            // its pointer and LCD can settle on it.
            double shownEngineSpeed = double.NaN, shownVehicleSpeed = double.NaN;
            Timer statusTimer = new Timer { Interval = 250 };
            statusTimer.Tick += (sender, e) =>
            {
                if (engineSpeedValue != null && engineSpeedValue.ToNumeric() != shownEngineSpeed)
                {
                    shownEngineSpeed = engineSpeedValue.ToNumeric();
                    gauge.PrimaryValue = shownEngineSpeed;
                }
                if (vehicleSpeedValue != null && vehicleSpeedValue.ToNumeric() != shownVehicleSpeed)
                {
                    shownVehicleSpeed = vehicleSpeedValue.ToNumeric();
                    gauge.LcdValue = shownVehicleSpeed;
                }
                string status = source.Status == VehicleDataSource.ConnectionStatus.NotConnected ? "Not Connected" : source.Status.ToString();
                if (form.Text != status)
                {
                    form.Text = status;
                    Console.WriteLine(status);
                }
            };
            statusTimer.Start();

            form.FormClosed += (sender, e) =>
            {
                statusTimer.Stop();
                if (logger != null)
                {
                    source.StopMonitoring();
                }
                vehicle.DestroyVehicleDataSource();
            };
            // Ctrl+C closes the window too, so the log is stopped when there is no window to close.
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                form.BeginInvoke((Action)form.Close);
            };
            Application.Run(form);
            return 0;
        }
    }
}
