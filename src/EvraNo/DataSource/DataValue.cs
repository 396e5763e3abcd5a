/*
 * Carries one reading: its item key, unit, value and a millisecond timestamp, which the shorter
 * constructor takes from the current time.
 */
using System;
using EvraNo.Common;

namespace EvraNo.DataSource {
	public class DataValue {
		public uint PidKey { get; }
		public object Value;
		public Unit Unit { get; }
		public ulong TimeStamp { get; }

		public DataValue(uint PidKey, Unit Unit, object Value, ulong TimeStamp) {
			this.PidKey = PidKey;
			this.Value = Value;
			this.Unit = Unit;
			this.TimeStamp = TimeStamp;
		}

		public DataValue(uint PidKey, Unit Unit, object Value) {
			this.PidKey = PidKey;
			this.Unit = Unit;
			this.Value = Value;
			this.TimeStamp = Time.GetCurrentTimeMillis();
		}

		public double ToNumeric() {
			return Convert.ToDouble(Value);
		}

		public override string ToString() {
			return Value.ToString();
		}

		public double ToUnit(Unit unit) {
			// Converts the numeric form of Value from this value's own Unit to the given one.
			return Unit.ConvertTo(ToNumeric(), unit);
		}

	}
}
