/*
 * Exercises the shared helpers: unit conversion and unit lists by category, the time-based easing
 * of LiquidValue, the accelerometer's forward, lateral and speed readings, and the debug log's
 * write, open and dump calls. The LiquidValue and accelerometer checks depend on elapsed time,
 * from real sleeps or from the timestamps passed in. The debug log goes through static DebugLog
 * calls, so the test looks for its own message with Contains rather than expecting an exact list.
 */
using System.IO;
using System.Linq;
using System.Threading;
using EvraNo.Common;
using EvraNo.Common.Debug;
using Xunit;

namespace EvraNo.Tests
{
    public class CommonTests
    {
        [Fact]
        public void ConvertsUnitsAndListsACategory()
        {
            // 100 km/h is 62.137 mph to three places, and 1 mile per second is 1609.34 m/s;
            // converting a unit to itself must give the value back unchanged.
            Assert.Equal(62.137, Unit.Speed_KilometersPerHour.ConvertTo(100, Unit.Speed_MilesPerHour), 3);
            Assert.Equal(1609.34, Unit.Speed_MilesPerSecond.ConvertTo(1, Unit.Speed_MetersPerSecond), 1);
            Assert.Equal(60.0, Unit.VolumeFlowRate_CubicCentimetersPerMinute.ConvertTo(60.0, Unit.VolumeFlowRate_CubicCentimetersPerMinute), 6);

            var speeds = Unit.GetListForCategory(UnitCategory.speed);
            Assert.Contains(Unit.Speed_KilometersPerHour, speeds);
            Assert.All(speeds, u => Assert.Equal(UnitCategory.speed, u.Category));
        }

        /// <summary>
        /// None must land on 100 at once. Every other type must be short of 100 on the first read,
        /// further along 100 ms later, and exactly 100 with IsMoving false after 300 ms more.
        /// </summary>
        [Theory]
        [InlineData(LiquidValue.MotionType.None, 200)]
        [InlineData(LiquidValue.MotionType.LinearTimeConstraint, 200)]
        [InlineData(LiquidValue.MotionType.LinearRateConstraint, 500)]
        [InlineData(LiquidValue.MotionType.DynamicTimeConstraint, 1)]
        public void LiquidValueMovesToItsTarget(LiquidValue.MotionType type, double constraint)
        {
            // The dynamic glide lasts as long as the measured interval between writes (200 ms).
            var value = new LiquidValue(type, constraint, 0);
            Thread.Sleep(200);
            value.Value = 100;
            double first = value.Value;
            if (type == LiquidValue.MotionType.None)
            {
                Assert.Equal(100, first);
                return;
            }
            Assert.True(first < 100 && value.IsMoving);
            Thread.Sleep(100);
            double middle = value.Value;
            Assert.True(middle > first && middle < 100);
            // This is 400 ms after the write, past the 200 ms glide, so the value must have
            // arrived exactly.
            Thread.Sleep(300);
            Assert.Equal(100, value.Value);
            Assert.False(value.IsMoving);
        }

        [Fact]
        public void AccelerometerGivesForwardAndLateralGs()
        {
            // The sensor lies flat (+1 g on z), so the default front (-z) is opposite to gravity.
            var accel = new AccelerometerTransformations();
            // Timestamps 0 to 540 in steps of 20 give 28 flat samples, and the test relies on that
            // span to reach IsInitialized.
            for (ulong t = 0; t <= 540; t += 20)
            {
                accel.OnAccelerometer(0.0, 0.0, 1.0, t);
            }
            Assert.True(accel.IsInitialized);
            // The 0.2 in the second argument reads as forward g, and the 0.3 in the first as
            // lateral g.
            accel.OnAccelerometer(0.3, 0.2, 1.0, 560);
            Assert.Equal(0.2, accel.GetForwardGs(), 6);
            Assert.Equal(0.3, accel.GetLateralGs(), 6);
            // A sample one second later integrates 0.2 g over 1 s: 0.2 × 9.80665 × 3.6 gives about
            // 7.06 km/h.
            accel.OnAccelerometer(0.3, 0.2, 1.0, 1560);
            Assert.Equal(0.2 * 9.80665 * 3.6, accel.GetSpeedInKilometerPerHour(), 6);
        }

        [Fact]
        public void DebugLogIsWrittenAndOpenedAgain()
        {
            // A random temp directory keeps this log file apart from any other, and it is deleted
            // afterwards.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            DebugLog.WriteUserString("engine started");
            string path = DebugLog.CreateOutputDebugLogFile(dir);

            var log = DebugLog.OpenDebugLog(path);
            Assert.Contains(log, m => m.Message == "engine started" && m.Type == MessageType.User);

            string other = Path.Combine(dir, "notes.txt");
            File.WriteAllText(other, "not a debug log");
            // A file not in the debug log format opens as null instead of throwing.
            Assert.Null(DebugLog.OpenDebugLog(other));
            Directory.Delete(dir, true);

            // Messages logged on a worker thread while the log is dumped.
            var writer = new Thread(() =>
            {
                for (int i = 0; i < 20000; i++) DebugLog.WriteDebugString("worker " + i);
            });
            writer.Start();
            while (writer.IsAlive) DebugLog.DumpAllMessages();
            writer.Join();
        }
    }
}
