using System.Collections.Generic;

namespace EvraNo.DataSource {
	/// <summary>
	/// Receives a data source's updates, such as a log writer.
	/// </summary>
	public interface IDataSourceOutput {
		void OnStartMonitoring(Dictionary<uint, DataItemInfo> MonitoringDictionary);
		void OnDataUpdate(List<DataValue> List);
		void OnStopMonitoring();
	}
}
