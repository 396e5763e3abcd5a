/*
 * Writes monitored data items as comma-separated text to a stream. OnStartMonitoring writes a
 * first line (format tag, product name, local date-time, start time in milliseconds) and three
 * header rows of full identifiers, units and names. It then sets Monitoring, after which each
 * OnDataUpdate adds one row stamped with the time elapsed since start. Updates and
 * OnStopMonitoring both lock on the output stream, and stopping closes the writer and the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvraNo.Common;

namespace EvraNo.DataLog {
	public class DataLogWriter : DataSource.IDataSourceOutput {
		private const string DL_DATALOGWRITER_VERSION_STR = "DLFv1";

		public bool Monitoring { get; private set; }
		private Stream m_outStream;
		private string m_productName;
		private int m_currentFrame;
		private ulong m_startTimestamp;
		private StreamWriter m_sw;
		// Help the user stay within memory limits
		public ulong m_estimatedSize;
		/// <summary>
		/// Reused for every row, and touched only under the lock in OnDataUpdate or in
		/// OnStartMonitoring before Monitoring is set.
		/// </summary>
		private StringBuilder m_sbOutput = new StringBuilder();

		/// <summary>
		/// Set by OnStartMonitoring, and its key order fixes the column order of every row.
		/// </summary>
		private Dictionary<uint, DataSource.DataItemInfo> MonitoringDictionary;

		public DataLogWriter(Stream outStream, string productName) {
			m_outStream = outStream;
			m_productName = productName;
			m_currentFrame = 0;
			m_estimatedSize = 0;
			m_sw = new StreamWriter(outStream);
		}

		public void OnDataUpdate(List<DataSource.DataValue> List) {
			if (Monitoring) {
				lock (m_outStream) {
					// Stopping may have closed the writer while this update waited for the lock.
					if (!Monitoring) {
						return;
					}
					m_sbOutput.Clear();
					// The first value's timestamp stamps the whole row, so the list must hold at
					// least one value.
					m_sbOutput.Append(GetTimeStampString(AdjustedTimestamp(List[0].TimeStamp)) + ",");

					// Keys enumerate in the same order as the Values used for the header rows, so
					// each cell lines up under its column. An item missing from this update leaves
					// an empty cell.
					foreach (uint keyForColumn in MonitoringDictionary.Keys) {
						DataSource.DataValue datavalue = List.Find((DataSource.DataValue v) => v.PidKey == keyForColumn);
						if (datavalue != null) {
							m_sbOutput.Append(datavalue.Value);
						}
						m_sbOutput.Append(",");
					}

					// Remove trailing ","
					m_sbOutput.Length--;

					m_sw.WriteLine(m_sbOutput);

					// Counts only the row's characters, not the line terminator.
					m_estimatedSize += (ulong)m_sbOutput.Length;
				}

			}
		}

		public void OnStartMonitoring(Dictionary<uint, DataSource.DataItemInfo> MonitoringDictionary) {
			this.MonitoringDictionary = MonitoringDictionary;
			m_startTimestamp = Time.GetCurrentTimeMillis();
			m_estimatedSize = 0;

			m_sw.WriteLine("{0},{1},{2},{3}", DL_DATALOGWRITER_VERSION_STR, m_productName, DateTime.Now, m_startTimestamp);
			
			m_sbOutput.Clear();
			m_sbOutput.Append(",");
			foreach (DataSource.DataItemInfo item in MonitoringDictionary.Values) {
				m_sbOutput.Append(item.FullIdentifier);
				m_sbOutput.Append(",");
			}
			m_sbOutput.Length--;
			m_sw.WriteLine(m_sbOutput);

			m_sbOutput.Clear();
			m_sbOutput.Append(",");
			foreach (DataSource.DataItemInfo item in MonitoringDictionary.Values) {
				m_sbOutput.Append(item.Unit.LongString);
				m_sbOutput.Append(",");
			}
			m_sbOutput.Length--;
			m_sw.WriteLine(m_sbOutput);

			//
			// Print out the identifier names
			//
			m_sbOutput.Clear();
			m_sbOutput.Append("HH:MM:SS,");
			foreach (DataSource.DataItemInfo item in MonitoringDictionary.Values) {
				m_sbOutput.Append(item.Name);
				m_sbOutput.Append(",");
			}
			m_sbOutput.Length--;
			m_sw.WriteLine(m_sbOutput);

			// Header size >= sbOutput.Length;
			m_estimatedSize += (ulong)m_sbOutput.Length;

			// Set last so that no data row can be written before the header rows.
			Monitoring = true;
		}

		/// <summary>
		/// Cleared before taking the lock so that updates arriving later skip writing. This closes
		/// the stream passed to the constructor, which is also the lock both sides take.
		/// </summary>
		public void OnStopMonitoring() {
			Monitoring = false;
			lock (m_outStream) {
				m_sw.Flush();
				m_sw.Close();
				m_sw = null;
				m_outStream.Close();
			}
		}


		private ulong AdjustedTimestamp(ulong timestamp) {
			return timestamp - m_startTimestamp;
		}

		private string GetTimeStampString(ulong timestamp) {
			// Example: 3,723,045 ms gives millis 45, then 3,723 s gives secs 3, then 62 min gives
			// mins 2 and hours 1, written as ="01:02:03.045". Whole days are dropped by the modulo
			// 24.
			uint millis = (uint)(timestamp % 1000);
			timestamp /= 1000;
			uint secs = (uint)(timestamp % 60);
			timestamp /= 60;
			uint mins = (uint)(timestamp % 60);
			timestamp /= 60;
			uint hours = (uint)(timestamp % 24);
			timestamp /= 24;
			// Adding the '=' to avoid Excel auto formatting
			return String.Format("=\"{0:00}:{1:00}:{2:00}.{3:000}\"", hours, mins, secs, millis);
		}


	}
}
