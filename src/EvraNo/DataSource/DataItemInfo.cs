using System.Text.RegularExpressions;
using EvraNo.Common;

namespace EvraNo.DataSource {
	/// <summary>
	/// Describes one data item: its key, identifier, name, unit, range and update interval.
	/// </summary>
	public class DataItemInfo {
		public uint PidKey { get; }
		public DataType DataType { get; }
		/// <summary>
		/// The DataType name, so AddDataItemToMonitor(DataType) finds the item; an UNKNOWN item
		/// takes its name in capitals, for example "ABSOLUTE_ENGINE_LOAD".
		/// </summary>
		public string Identifier { get; }
		public string Name { get; }
		public Unit Unit { get; }
		public double Minimum { get; }
		public double Maximum { get; }
		/// <summary>
		/// Milliseconds to wait before the item is read again.
		/// </summary>
		public uint UpdateInterval { get; }

		/// <summary>
		/// The identifier with its key, for example "ENGINE_SPEED#10033"; subscribing to it selects
		/// this item.
		/// </summary>
		public string FullIdentifier {
			get { return Identifier + "#" + PidKey; }
		}

		public DataItemInfo(string identifier, DataType dataType, uint pidKey, string name, Unit unit, double min = 0, uint updateInterval = 0, double max = 100) {
			if (identifier == null) {
				identifier = dataType != DataType.UNKNOWN ? dataType.ToString() : Regex.Replace(name.ToUpperInvariant(), @"\W+", "_");
			}
			Identifier = identifier;
			DataType = dataType;
			PidKey = pidKey;
			Name = name;
			Unit = unit;
			Minimum = min;
			UpdateInterval = updateInterval;
			Maximum = max;
		}

		public DataItemInfo(DataItemInfo other)
			: this(other.Identifier, other.DataType, other.PidKey, other.Name, other.Unit, other.Minimum, other.UpdateInterval, other.Maximum) {
		}
	}
}
