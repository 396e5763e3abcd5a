/*
 * Turns raw three-axis accelerometer samples into vehicle-frame results: forward and lateral g, a
 * speed integrated from forward g, and roll and pitch angles relative to the first level reading.
 * OnAccelerometer drives it. Before initialization it averages samples over a 500 ms window to
 * estimate gravity, then calls Initialize, which builds perpendicular Up, Right and Front axes and
 * the ObjectToWorldMatrix. After that every sample goes through SetNewAccelerometerReading, which
 * low-pass filters the sample, removes gravity, changes frame, integrates speed and calls
 * RecalcInclinometerValues. Results live in fields read through the Get methods, and AccelVector
 * supplies the vector math.
 */
using System;
using System.Collections.Generic;

namespace EvraNo.Common
{
    public class AccelerometerTransformations
    {
        /// <summary>
        /// Gravity as averaged during calibration, in the sensor's own axes;
        /// SetNewAccelerometerReading subtracts it from each filtered reading, and
        /// RecalcInclinometerValues uses its direction to sign the angles.
        /// </summary>
        public AccelVector Gravity { get; private set; }
        /// <summary>
        /// Up, Front and Right are unit vectors set by Initialize; afterwards they are mutually
        /// perpendicular.
        /// </summary>
        public AccelVector Up { get; private set; }
        public AccelVector Front { get; private set; }
        public AccelVector Right { get; private set; }
        /// <summary>
        /// Created up front so it is never null, then rebuilt by Initialize; a gravity-free reading
        /// multiplied by it gives a vector whose y is read as forward g and x as lateral g.
        /// </summary>
        public AccelMatrix ObjectToWorldMatrix { get; private set; } = new AccelMatrix();

        AccelVector m_CalibrationOffset;
        /// <summary>
        /// Latest low-pass filtered reading including gravity; m_AccelRaw is the same minus
        /// Gravity, and m_AccelTransformed is m_AccelRaw in the vehicle frame.
        /// </summary>
        AccelVector m_AccelRawWithGravity;
        AccelVector m_AccelRaw;
        AccelVector m_AccelTransformed;
        /// <summary>
        /// Timestamp in milliseconds of the last processed reading; 0 means none yet, so the next
        /// reading starts speed integration instead of adding to it.
        /// </summary>
        ulong m_TimeStamp;
        double m_ForwardGs;
        double m_LateralGs;
        double m_SpeedMetersPerSecond;
        double m_RollingDegrees;
        double m_PitchingDegrees;
        /// <summary>
        /// Negated angles of the first reading after a reset; m_bSaveRollPitchCorrection is true
        /// while that reading is still awaited.
        /// </summary>
        double m_RollingCorrection;
        double m_PitchingCorrection;
        bool m_bSaveRollPitchCorrection;

        ulong m_CalibrationStartTime;
        AccelerometerVectorType m_CalibrationVectorType;

        /// <summary>
        /// Averaging window for GetAveragedAccelerometerReading; in time mode m_AveragingDataTimes
        /// holds each sample's timestamp at the same index, so the two lists must change together.
        /// </summary>
        List<AccelVector> m_AveragingDataSamples = new List<AccelVector>();
        List<ulong> m_AveragingDataTimes = new List<ulong>();
        /// <summary>
        /// Exponential low-pass filter state; the flag stays false until the first reading seeds
        /// it.
        /// </summary>
        AccelVector m_LowPassVector;
        bool m_bLowPassVectorValid;
        AccelVector m_HighPassVector;
        bool m_bHighPassVectorValid;

        /// <summary>
        /// Running average built during calibration and returned by CalibratedVector.
        /// </summary>
        AccelVector m_CalibratedVector;

        public AccelerometerTransformations()
        {
            IsInitialized = false;
            m_TimeStamp = 0;
            m_ForwardGs = 0.0f;
            m_LateralGs = 0.0f;
            m_SpeedMetersPerSecond = 0.0f;
            m_RollingDegrees = 0.0f;
            m_PitchingDegrees = 0.0f;
            m_RollingCorrection = 0.0f;
            m_PitchingCorrection = 0.0f;
            m_bSaveRollPitchCorrection = true;
            m_CalibrationStartTime = 0;
            m_CalibrationVectorType = AccelerometerVectorType.Gravity;
            // True means no calibration is pending; StartCalibratingVector clears it.
            IsDoneCalibratingVector = true;
            m_bLowPassVectorValid = false;
            m_bHighPassVectorValid = false;
        }

        ~AccelerometerTransformations()
        {
            return;
        }

        /// <summary>
        /// SetNewAccelerometerReading needs the Gravity, axes and matrix set here. The trailing
        /// ResetSampleData restarts speed, angles and filters in the new frame.
        /// </summary>
        public void Initialize(AccelVector Gravity, AccelVector Front, AccelVector AlternateFront)
        {
            this.Gravity = Gravity;
            this.Front = Front;

            // The vectors are not yet normalized here, so the 0.5 threshold depends on their
            // lengths as given.
            double dotProduct = this.Gravity.Dot(this.Front);

            // If the proposed front points largely along or against gravity, the cross product below would be
            // near zero, so the alternate front is used.
            if (Math.Abs(dotProduct) > 0.5)
            {
                this.Front = AlternateFront;
            }

            this.Up = -this.Gravity;

            // AccelVector is a struct, so the property is copied to a local, normalized and
            // written back; calling Normalize on the property itself would change only a temporary
            // copy.
            AccelVector front = this.Front;
            front.Normalize();
            this.Front = front;
            AccelVector up = this.Up;
            up.Normalize();
            this.Up = up;

            // Right comes from Up and Front, and Up is then recomputed from Front and Right. This
            // keeps all three axes mutually perpendicular even when Front was not perpendicular to
            // gravity, and Up still points against gravity.
            AccelVector right = this.Up.Cross(this.Front);
            // Up cross Front has a length equal to the sine of the angle between them, below 1
            // unless they are perpendicular, so it is normalized.
            right.Normalize();
            this.Right = right;

            up = this.Front.Cross(this.Right);
            up.Normalize();
            this.Up = up;

            // The matrix is built from the final axes and then inverted in place;
            // SetNewAccelerometerReading multiplies by the inverted form.
            this.ObjectToWorldMatrix.LookAt(this.Up, this.Right, this.Front);
            this.ObjectToWorldMatrix.Invert();

            ResetSampleData();

            this.IsInitialized = true;
            return;
        }

        /// <summary>
        /// Returns every field to its constructor value. m_bGravityCalibrationDone is left set, so
        /// OnAccelerometer starts no new gravity calibration afterwards and drops samples until
        /// Initialize is called.
        /// </summary>
        public void Uninitialize()
        {
            ResetSampleData();

            this.IsInitialized = false;
            this.m_TimeStamp = 0;
            this.m_ForwardGs = 0.0f;
            this.m_LateralGs = 0.0f;
            this.m_SpeedMetersPerSecond = 0.0f;
            this.m_RollingDegrees = 0.0f;
            this.m_PitchingDegrees = 0.0f;
            this.m_RollingCorrection = 0.0f;
            this.m_PitchingCorrection = 0.0f;
            this.m_bSaveRollPitchCorrection = true;
            this.m_CalibrationStartTime = 0;
            this.m_CalibrationVectorType = AccelerometerVectorType.Gravity;
            this.IsDoneCalibratingVector = true;
            this.m_bLowPassVectorValid = false;
            this.m_bHighPassVectorValid = false;

            return;
        }

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Clears the average, the averaging window and both filters. CalibrationStartTime is the
        /// point from which AddNewCalibrationVectorReading measures the 500 ms length. The next
        /// reading then defines level again.
        /// </summary>
        public void StartCalibratingVector(AccelerometerVectorType VectorType, ulong CalibrationStartTime)
        {
            m_CalibratedVector.x = m_CalibratedVector.y = m_CalibratedVector.z = 0;
            m_CalibrationStartTime = CalibrationStartTime;
            m_CalibrationVectorType = VectorType;
            IsDoneCalibratingVector = false;

            m_AveragingDataSamples.Clear();
            m_AveragingDataTimes.Clear();
            m_LowPassVector.x = m_LowPassVector.y = m_LowPassVector.z = 0.0f;
            m_bLowPassVectorValid = false;
            m_HighPassVector.x = m_HighPassVector.y = m_HighPassVector.z = 0.0f;
            m_bHighPassVectorValid = false;
            m_bSaveRollPitchCorrection = true;

            return;
        }

        /// <summary>
        /// Each reading updates CalibratedVector to the mean of the readings taken no more than 500
        /// ms before it.
        /// </summary>
        public void AddNewCalibrationVectorReading(AccelVector Vector, ulong TimeStamp)
        {
            // The same 500 ms serves as both averaging window and calibration length.
            ulong CalibrationEndTime = 500;

            m_CalibratedVector =
                GetAveragedAccelerometerReading(
                    Vector,
                    TimeStamp,
                    AccelerometerAveragingType.SampleTime,
                    CalibrationEndTime
                );

            // Example: with a start time of 1000, a reading at 1500 keeps calibrating and one at
            // 1501 ends it. Because the subtraction is unsigned, a TimeStamp earlier than the
            // start wraps to a huge difference and ends calibration at once.
            if (TimeStamp - m_CalibrationStartTime > CalibrationEndTime)
            {
                IsDoneCalibratingVector = true;
            }

            return;
        }

        public bool IsDoneCalibratingVector { get; private set; }

        public AccelVector CalibratedVector
        {
            get { return m_CalibratedVector; }
        }

        /// <summary>
        /// Each step reads the field the previous step wrote: filter, gravity removal, frame
        /// change, speed integration, then angles.
        /// </summary>
        public void SetNewAccelerometerReading(AccelVector Reading, ulong TimeStamp)
        {
            m_AccelRawWithGravity = Reading;

            // The stored reading is the filter output, so every later value is smoothed and lags
            // sudden changes.
            m_AccelRawWithGravity = GetFilteredAccelerometerReadingLowPass(Reading, TimeStamp);
            m_AccelRaw = m_AccelRawWithGravity;
            // With the gravity estimate removed, a sensor resting as it did during calibration
            // reads close to zero.
            m_AccelRaw -= Gravity;

            m_AccelTransformed = m_AccelRaw * ObjectToWorldMatrix;

            m_ForwardGs = m_AccelTransformed.y;
            m_LateralGs = m_AccelTransformed.x;

            // The first reading after a reset only records its time, since there is no interval to
            // integrate over yet.
            if (m_TimeStamp == 0)
            {
                m_SpeedMetersPerSecond = 0.0;
                m_TimeStamp = TimeStamp;
            }
            else
            {
                // Example: forward 0.2 g held for 100 ms adds 0.1 s times 1.96133 m/s², about
                // 0.196 m/s, to the speed.
                double DeltaTimeInSeconds = ((TimeStamp - m_TimeStamp)) / 1.0e3;
                double Gforce = m_ForwardGs * 9.80665;
                double DeltaForce = DeltaTimeInSeconds * Gforce;
                m_SpeedMetersPerSecond += DeltaForce;

                // The clamp keeps speed from going negative when braking continues past
                // standstill.
                if (m_SpeedMetersPerSecond < 0.0)
                {
                    m_SpeedMetersPerSecond = 0.0;
                }

                m_TimeStamp = TimeStamp;
            }

            RecalcInclinometerValues();

            return;
        }

        /// <summary>
        /// Uses the filtered reading with gravity still in it, so the angles show how the sensor is
        /// tilted relative to the calibrated axes, in degrees.
        /// </summary>
        public void RecalcInclinometerValues()
        {
            AccelVector ReadingWithGravity = m_AccelRawWithGravity;
            // Only direction matters here. A zero reading, as right after ResetSampleData, gives
            // NaN components because Normalize divides by the length.
            ReadingWithGravity.Normalize();

            AccelVector AccelProjectedOnXYPlane = ReadingWithGravity;
            AccelVector AccelProjectedOnXZPlane = ReadingWithGravity;

            // Project removes the component along the given normal: the rolling vector loses its
            // Front part, the pitching vector its Right part.
            AccelProjectedOnXYPlane.Project(Front);
            AccelProjectedOnXZPlane.Project(Right);

            // Angle is unsigned, 0 to 180 degrees. Right is perpendicular to the calibrated
            // gravity, so a reading along Gravity gives a rolling angle of 90, which the shift
            // below makes 0; any offset left in either angle is removed by the correction.
            double Rolling =
                Right.Angle(AccelProjectedOnXYPlane) * 180 / Math.PI;
            double Pitching =
                Front.Angle(AccelProjectedOnXZPlane) * 180 / Math.PI;

            // When the reading points against Gravity, with the sensor upside down relative to
            // calibration, both angles are negated before the shift.
            if (ReadingWithGravity.Dot(Gravity) < 0.0)
            {
                Rolling = -Rolling;
                Pitching = -Pitching;
            }

            Rolling -= 90.0;
            Pitching -= 90.0;

            // Results below -180 are wrapped by a full turn; for example, a negated angle of -120
            // becomes -210 after the shift and then 150.
            if (Rolling < -180.0)
            {
                Rolling += 360.0;
            }

            if (Pitching < -180.0)
            {
                Pitching += 360.0;
            }

            this.m_RollingDegrees = Rolling;
            this.m_PitchingDegrees = Pitching;

            // The first reading after a reset defines level. Its angles are stored negated, so the
            // getters, which add them to the kept angles, report zero then and deviations from it
            // afterwards.
            if (m_bSaveRollPitchCorrection == true)
            {
                m_RollingCorrection = -this.m_RollingDegrees;
                m_PitchingCorrection = -this.m_PitchingDegrees;
                m_bSaveRollPitchCorrection = false;
            }
        }

        /// <summary>
        /// Clears readings, speed, angles, the averaging window and both filters but keeps Gravity,
        /// the axes and the matrix, so processing continues in the same frame and the next reading
        /// redefines level.
        /// </summary>
        public void ResetSampleData()
        {
            m_AccelRawWithGravity = new AccelVector(0.0, 0.0, 0.0);
            m_AccelRaw = new AccelVector(0.0, 0.0, 0.0);
            m_AccelTransformed = new AccelVector(0.0, 0.0, 0.0);
            m_TimeStamp = 0;
            m_ForwardGs = 0.0f;
            m_LateralGs = 0.0f;
            m_SpeedMetersPerSecond = 0.0f;
            m_RollingDegrees = 0.0f;
            m_PitchingDegrees = 0.0f;
            m_RollingCorrection = 0.0f;
            m_PitchingCorrection = 0.0f;
            m_bSaveRollPitchCorrection = true;

            m_AveragingDataSamples.Clear();
            m_AveragingDataTimes.Clear();
            m_LowPassVector.x = m_LowPassVector.y = m_LowPassVector.z = 0.0f;
            m_bLowPassVectorValid = false;
            m_HighPassVector.x = m_HighPassVector.y = m_HighPassVector.z = 0.0f;
            m_bHighPassVectorValid = false;

            return;
        }

        public AccelVector GetLastAccelReadingRawWithGravity()
        {
            return m_AccelRawWithGravity;
        }

        public AccelVector GetLastAccelReadingRaw()
        {
            return m_AccelRaw;
        }

        public AccelVector GetLastAccelReadingTransformed()
        {
            return m_AccelTransformed;
        }

        public ulong GetLastAccelReadingTimeStamp()
        {
            return m_TimeStamp;
        }

        public double GetForwardGs()
        {
            return m_ForwardGs;
        }

        public double GetLateralGs()
        {
            return m_LateralGs;
        }

        public double GetSpeedInMilesPerHour()
        {
            // Example: 10 m/s is 36 km/h, which times 0.621371192 is about 22.37 mph.
            return (GetSpeedInKilometerPerHour() * 0.621371192);
        }

        public double GetSpeedInKilometerPerHour()
        {
            // Divide by 1000 to get kilometres and multiply by 3600 to go from seconds to hours.
            return (m_SpeedMetersPerSecond / 1000.0 * 3600);
        }

        public double GetRollingDegrees()
        {
            return m_RollingDegrees + m_RollingCorrection;
        }

        public double GetPitchingDegrees()
        {
            return m_PitchingDegrees + m_PitchingCorrection;
        }

        /// <summary>
        /// Adds Reading to the shared window and returns the window's mean. SampleCount keeps the
        /// last AveragingLength readings; SampleTime keeps the readings no more than
        /// AveragingLength ms older than TimeStamp. Reading is always added first, so the window is
        /// never empty at the division.
        /// </summary>
        AccelVector GetAveragedAccelerometerReading(AccelVector Reading,
            ulong TimeStamp,
            AccelerometerAveragingType AveragingType, ulong AveragingLength)
        {
            AccelVector ReturnVector;

            if (AveragingType == AccelerometerAveragingType.SampleCount)
            {
                int AveragingSampleCount = (int)AveragingLength;
                if (m_AveragingDataSamples.Count < AveragingSampleCount)
                {
                    m_AveragingDataSamples.Add(Reading);
                }
                else
                {
                    // When the window is full, samples shift down one slot, dropping index 0, and
                    // the new one goes last; with length 3, [a,b,c] becomes [b,c,d]. This mode
                    // leaves m_AveragingDataTimes alone.
                    for (int i = 1; i < AveragingSampleCount; i++)
                    {
                        m_AveragingDataSamples[i - 1] =
                            m_AveragingDataSamples[i];
                    }

                    m_AveragingDataSamples[AveragingSampleCount - 1] = Reading;
                }
            }
            else if (AveragingType == AccelerometerAveragingType.SampleTime)
            {
                ulong AveragingTimeLength = AveragingLength;
                int index = 0;
                while (index < m_AveragingDataSamples.Count)
                {
                    // Unsigned difference: an entry newer than TimeStamp wraps to a huge value and
                    // is removed as well.
                    if (TimeStamp - m_AveragingDataTimes[index] >
                        AveragingTimeLength)
                    {
                        // The index is not advanced after a removal, because the next entry has
                        // moved into this slot.
                        m_AveragingDataSamples.RemoveAt(index);
                        m_AveragingDataTimes.RemoveAt(index);
                    }
                    else
                    {
                        index++;
                    }
                }

                m_AveragingDataSamples.Add(Reading);
                m_AveragingDataTimes.Add(TimeStamp);
            }
            else
            {
                throw new Exception("AccelVector:" +
                    "GetAveragedAccelerometerReading(): " +
                    "Unknown Averaging Type.");
            }

            ReturnVector.x = ReturnVector.y = ReturnVector.z = 0.0f;
            for (int i = 0; i < m_AveragingDataSamples.Count; i++)
            {
                ReturnVector += m_AveragingDataSamples[i];
            }
            ReturnVector /= m_AveragingDataSamples.Count;

            return ReturnVector;
        }

        /// <summary>
        /// Each output moves a tenth of the way from the previous output to the new reading, so
        /// output 0 followed by readings of 1 gives 0.1, then 0.19. The first reading after a reset
        /// seeds the state, so the first output equals it. The weight is fixed per sample, so the
        /// lag in time depends on the sample rate.
        /// </summary>
        AccelVector GetFilteredAccelerometerReadingLowPass(
            AccelVector Reading, ulong TimeStamp)
        {
            if (m_bLowPassVectorValid == false)
            {
                m_LowPassVector = Reading;
                m_bLowPassVectorValid = true;
            }

            double alpha = 0.1;

            m_LowPassVector.x = Reading.x * alpha + m_LowPassVector.x * (1.0 - alpha);
            m_LowPassVector.y = Reading.y * alpha + m_LowPassVector.y * (1.0 - alpha);
            m_LowPassVector.z = Reading.z * alpha + m_LowPassVector.z * (1.0 - alpha);

            return m_LowPassVector;
        }

        /// <summary>
        /// Returns the reading minus the same alpha 0.1 smoothed value, leaving only the
        /// fast-changing part. On the first call after a reset the state is seeded with the
        /// reading, so the result is zero.
        /// </summary>
        AccelVector GetFilteredAccelerometerReadingHighPass(
            AccelVector Reading, ulong TimeStamp)
        {
            if (m_bHighPassVectorValid == false)
            {
                m_HighPassVector = Reading;
                m_bHighPassVectorValid = true;
            }

            double alpha = 0.1;

            m_HighPassVector.x = Reading.x * alpha + m_HighPassVector.x * (1.0 - alpha);
            m_HighPassVector.y = Reading.y * alpha + m_HighPassVector.y * (1.0 - alpha);
            m_HighPassVector.z = Reading.z * alpha + m_HighPassVector.z * (1.0 - alpha);

            return (Reading - m_HighPassVector);
        }

        /// <summary>
        /// In progress from the first uninitialized sample until Initialize runs; done from then
        /// on.
        /// </summary>
        private bool m_bGravityCalibrationInProgress;
        private bool m_bGravityCalibrationDone;

        /// <summary>
        /// The sample that finds calibration finished only triggers Initialize and is not itself
        /// processed as a reading.
        /// </summary>
        public void OnAccelerometer(double x, double y, double z, ulong Timestamp)
        {
            if (!IsInitialized)
            {
                if (!m_bGravityCalibrationDone)
                {
                    if (!m_bGravityCalibrationInProgress)
                    {
                        StartCalibratingVector(AccelerometerVectorType.Gravity,
                            Timestamp);
                        AccelVector Reading = new AccelVector(x, y, z);

                        AddNewCalibrationVectorReading(Reading, Timestamp);

                        m_bGravityCalibrationInProgress = true;
                    }
                    else
                    {
                        if (!IsDoneCalibratingVector)
                        {
                            AccelVector Reading = new AccelVector(x, y, z);

                            AddNewCalibrationVectorReading(
                                Reading, Timestamp);
                        }
                        else
                        {
                            AccelVector CalibratedGravity =
                                this.CalibratedVector;
                            // Fixed sensor-axis choices: Front is -z, and +y takes over when -z
                            // lies too close to the gravity direction.
                            AccelVector Front =
                                new AccelVector(0.0, 0.0, -1.0);
                            AccelVector AlternateFront =
                                new AccelVector(0.0, 1.0, 0.0);

                            Initialize(CalibratedGravity, Front, AlternateFront);

                            m_bGravityCalibrationInProgress = false;
                            m_bGravityCalibrationDone = true;
                        }
                    }
                }
            }
            else
            {
                AccelVector Reading = new AccelVector(x, y, z);

                SetNewAccelerometerReading(Reading, Timestamp);
            }

            return;
        }
    }

    /// <summary>
    /// Three-component double vector with value semantics. Normalize and Project change the
    /// instance they are called on, so on a property they change only a copy.
    /// </summary>
    public struct AccelVector
    {
        public double x, y, z;

        public AccelVector(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Treats the vector as a point: each output component is a matrix row dotted with (x, y,
        /// z, 1), so column 3 adds a translation.
        /// </summary>
        public static AccelVector operator *(AccelVector v, AccelMatrix m)
        {
            double new_x =
                v.x * m.Matrix[0, 0] +
                v.y * m.Matrix[0, 1] +
                v.z * m.Matrix[0, 2] +
                m.Matrix[0, 3];

            double new_y =
                v.x * m.Matrix[1, 0] +
                v.y * m.Matrix[1, 1] +
                v.z * m.Matrix[1, 2] +
                m.Matrix[1, 3];

            double new_z =
                v.x * m.Matrix[2, 0] +
                v.y * m.Matrix[2, 1] +
                v.z * m.Matrix[2, 2] +
                m.Matrix[2, 3];

            return new AccelVector(new_x, new_y, new_z);
        }

        public static AccelVector operator +(AccelVector v1, AccelVector v2)
        {
            return new AccelVector(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z);
        }

        public static AccelVector operator -(AccelVector v1, AccelVector v2)
        {
            return new AccelVector(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);
        }

        /// <summary>
        /// Component-wise product and quotient, not dot or cross products.
        /// </summary>
        public static AccelVector operator *(AccelVector v1, AccelVector v2)
        {
            return new AccelVector(v1.x * v2.x, v1.y * v2.y, v1.z * v2.z);
        }

        public static AccelVector operator /(AccelVector v1, AccelVector v2)
        {
            return new AccelVector(v1.x / v2.x, v1.y / v2.y, v1.z / v2.z);
        }

        /// <summary>
        /// The scalar overloads apply f to every component.
        /// </summary>
        public static AccelVector operator +(AccelVector v, double f)
        {
            return new AccelVector(v.x + f, v.y + f, v.z + f);
        }

        public static AccelVector operator -(AccelVector v, double f)
        {
            return new AccelVector(v.x - f, v.y - f, v.z - f);
        }

        public static AccelVector operator *(AccelVector v, double f)
        {
            return new AccelVector(v.x * f, v.y * f, v.z * f);
        }

        public static AccelVector operator /(AccelVector v, double f)
        {
            return new AccelVector(v.x / f, v.y / f, v.z / f);
        }

        public static AccelVector operator -(AccelVector v)
        {
            return new AccelVector(-v.x, -v.y, -v.z);
        }

        public double Length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        public double LengthSquared()
        {
            return x * x + y * y + z * z;
        }

        public double Dot(AccelVector v)
        {
            return x * v.x + y * v.y + z * v.z;
        }

        /// <summary>
        /// Right-handed: (1,0,0) cross (0,1,0) gives (0,0,1), and swapping the operands flips the
        /// sign, so the operand order in Initialize sets which way Right points.
        /// </summary>
        public AccelVector Cross(AccelVector v)
        {
            return new AccelVector(
                 y * v.z - z * v.y,
                 z * v.x - x * v.z,
                 x * v.y - y * v.x
            );
        }

        /// <summary>
        /// A zero vector has an infinite factor here and ends up with NaN components.
        /// </summary>
        public void Normalize()
        {
            double mag = 1.0 / Length();

            x *= mag;
            y *= mag;
            z *= mag;
        }

        /// <summary>
        /// Atan2 of the cross-product length and the dot product gives the unsigned angle in
        /// radians, 0 to π, without normalizing either vector.
        /// </summary>
        public double Angle(AccelVector v)
        {
            AccelVector Cross = this.Cross(v);
            double Dot = this.Dot(v);

            return Math.Atan2(Cross.Length(), Dot);
        }

        /// <summary>
        /// Subtracts the component along the unit normal. Example: (1,2,3) with normal (0,0,2) uses
        /// (0,0,1), whose dot with the vector is 3, giving (1,2,0).
        /// </summary>
        public void Project(AccelVector PlaneNormal)
        {
            AccelVector UnitPlaneNormal = PlaneNormal;

            UnitPlaneNormal.Normalize();

            AccelVector ProjectedVector =
                this - (UnitPlaneNormal * this.Dot(UnitPlaneNormal));

            x = ProjectedVector.x;
            y = ProjectedVector.y;
            z = ProjectedVector.z;
        }
    }
}
