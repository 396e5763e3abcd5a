/*
 * Arranges data sources in a tree and tracks which of their data items are monitored, who receives
 * their values and how items are found by key or identifier. Each node owns a dictionary of item
 * infos and a list of monitored keys, and most queries recurse through Children and merge the
 * results. A subclass hands new values to OnDataUpdate, which feeds the outputs of this node and
 * every ancestor and then the callbacks registered on this node. StartMonitoring and
 * StopMonitoring walk the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EvraNo.DataSource {
	public abstract class DataSource {
		public string Identifier { get; }

		public string FullIdentifierPath {
			// Example: a root "Car" with child "Engine" gives ":Car:" and ":Car:Engine:", and
			// identifier lists append the item identifier to this.
			get { return (Parent != null ? Parent.FullIdentifierPath : ":") + Identifier + ":"; }
		}


		private DataSource Parent = null;
		private List<IDataSourceOutput> DataSourceOutputs = new List<IDataSourceOutput>();

		public List<DataSource> Children = new List<DataSource>();

		/// <summary>
		/// Items owned by this node, by key. MonitoringList only receives keys present here, and
		/// the lookup in GetDataItemInfoMonitoringDictionary relies on that.
		/// </summary>
		protected Dictionary<uint, DataItemInfo> DataItemDictionary = new Dictionary<uint, DataItemInfo>();
		protected List<uint> MonitoringList = new List<uint>();

		protected Dictionary<uint, List<Action<DataValue>>> CallbackList = new Dictionary<uint, List<Action<DataValue>>>();

		public DataSource(string Identifier) {
			this.Identifier = Identifier;
		}

		~DataSource() {
		}

		public virtual void StartMonitoring() {
			// Outputs are started before the children, each given the merged monitored items of
			// this node and its subtree.
			StartDataSourceOutputMonitoring();
			foreach (DataSource child in Children) {
				child.StartMonitoring();
			}
		}

		private void StartDataSourceOutputMonitoring() {
			foreach (IDataSourceOutput DataSourceOutput in DataSourceOutputs) {
				DataSourceOutput.OnStartMonitoring(GetDataItemInfoMonitoringDictionary());
			}
		}


		public virtual void StopMonitoring() {
			StopDataSourceOutputMonitoring();
			foreach (DataSource child in Children) {
				child.StopMonitoring();
			}
		}

		private void StopDataSourceOutputMonitoring() {
			foreach (IDataSourceOutput DataSourceOutput in DataSourceOutputs) {
				DataSourceOutput.OnStopMonitoring();
			}
		}

		protected virtual void OnDataUpdate(List<DataValue> List) {
			// Outputs receive the list before any callback runs.
			UpdateDataSourceOutputs(List);
			CallSubscribedCallbacks(List);
		}

		private void UpdateDataSourceOutputs(List<DataValue> List) {
			// Ancestors' outputs are fed first, root outermost, so an output attached high in the
			// tree receives values from every descendant.
			if (Parent != null) {
				Parent.UpdateDataSourceOutputs(List);
			}
			foreach (IDataSourceOutput DataSourceOutput in DataSourceOutputs) {
				DataSourceOutput.OnDataUpdate(List);
			}
		}

		private void CallSubscribedCallbacks(List<DataValue> List) {
			foreach (DataValue Value in List) {
				// Callbacks run synchronously, in registration order, and only for keys registered
				// on this node.
				if (CallbackList.ContainsKey(Value.PidKey)) {
					List<Action<DataValue>> Callbacks = CallbackList[Value.PidKey];
					foreach (Action<DataValue> Callback in Callbacks) {
						Callback(Value);
					}

				}
			}
		}

		public void AddDataSource(DataSource DataSource) {
			// Parent is set even when the source is already a child, and the source stays in any
			// earlier parent's Children.
			DataSource.Parent = this;
			if (!Children.Contains(DataSource))
				Children.Add(DataSource);
		}

		public bool RemoveDataSource(DataSource DataSource) {
			if (Children.Count > 0 && Children.Remove(DataSource)) {
				DataSource.Parent = null;
				return true;
			}
			return false;
		}


		// Removes a direct child data source (i.e. a vehicle, data logger, etc.) by its plugin-defined identifier
		public bool RemoveDataSource(string Identifier) {
			// Find returns null when no child matches, and removing null fails, so the call
			// returns false.
			DataSource FoundDataSource = Children.Find((DataSource d) => d.Identifier == Identifier);
			return RemoveDataSource(FoundDataSource);
		}

		public List<uint> GetDataMonitoringList() {
			// Own keys come first, then each child's, so a key monitored in several nodes appears
			// several times.
			List<uint> FullList = new List<uint>(MonitoringList);
			foreach (DataSource Child in Children) {
				FullList.AddRange(Child.GetDataMonitoringList());
			}
			return FullList;
		}

		private Dictionary<uint, DataItemInfo> GetDataItemInfoMonitoringDictionary(Dictionary<uint, DataItemInfo> CompleteList = null) {
			if (CompleteList == null) {
				CompleteList = new Dictionary<uint, DataItemInfo>();
			}
			foreach (uint PidKey in MonitoringList) {
				DataItemInfo Info = DataItemDictionary[PidKey];
				// An existing key is overwritten, so a key found in several nodes keeps the info
				// found last in the walk.
				CompleteList[Info.PidKey] = Info;
			}
			foreach (DataSource Child in Children) {
				Child.GetDataItemInfoMonitoringDictionary(CompleteList);
			}
			return CompleteList;
		}

		// Used by datasource consumer (i.e. the program) to discover the available ECU data streams
		// Returns the identifier strings (i.e "Engine:PID_ENGINE_RPM")
		public List<string> GetDataIdentifierList(bool IncludeChildSources = true) {
			List<string> List = new List<string>();
			foreach (DataItemInfo Item in DataItemDictionary.Values) {
				List.Add(FullIdentifierPath + Item.Identifier);
			}
			if (IncludeChildSources) {
				foreach (DataSource Child in Children) {
					List.AddRange(Child.GetDataIdentifierList(true));
				}
			}
			return List;
		}

		public List<uint> GetPidKeyList(bool IncludeChildSources = true) {
			List<uint> List = new List<uint>();
			foreach (DataItemInfo Item in DataItemDictionary.Values) {
				List.Add(Item.PidKey);
			}
			if (IncludeChildSources) {
				foreach (DataSource Child in Children) {
					List.AddRange(Child.GetPidKeyList(true));
				}
			}
			return List;
		}

		public DataItemInfo GetDataItemInfoByPidKey(uint PidKey) {
			if (DataItemDictionary.ContainsKey(PidKey)) {
				return DataItemDictionary[PidKey];
			}
			// Depth-first: own items first, then each child in order. The first match wins, and
			// the result is null if there is none.
			foreach (DataSource Child in Children) {
				DataItemInfo Info = Child.GetDataItemInfoByPidKey(PidKey);
				if (Info != null) {
					return Info;
				}
			}
			return null;
		}

		/***********************
		 * Monitoring functions
		 */

		public List<uint> GetDataItemListFromPartialIdentifier(string Identifier) {
			List<uint> ReturnList = new List<uint>();
			// Only the first "::" followed by word characters counts. For "::Rpm", "Rpm" is
			// matched as a case-sensitive substring, so "EngineRpm" also matches. An identifier
			// without "::" matches nothing here, but the children are still searched.
			Match PartialIdentifierMatches = new Regex(@"::\w+").Match(Identifier);
			if (PartialIdentifierMatches.Success) {
				string PartialIdentifier = PartialIdentifierMatches.Value.Substring(2);
				foreach (DataItemInfo Info in DataItemDictionary.Values) {
					if (Info.Identifier.Contains(PartialIdentifier)) {
						ReturnList.Add(Info.PidKey);
					}
				}
			}
			foreach (DataSource Child in Children) {
				ReturnList.AddRange(Child.GetDataItemListFromPartialIdentifier(Identifier));
			}
			return ReturnList;
		}
		private List<uint> GetPidKeysForIdentifier(string Identifier) {
			List<uint> ReturnList = new List<uint>();
			// A trailing #digits selects one key directly without checking that it exists. For
			// example, "Speed#42" gives 42. A number beyond the uint range makes uint.Parse throw.
			Match PidKeyMatch = Regex.Match(Identifier, @"(?<=#)\d+$");
			if (PidKeyMatch.Success) {
				ReturnList.Add(uint.Parse(PidKeyMatch.Value));
			} else {
				ReturnList.AddRange(GetDataItemListFromPartialIdentifier(Identifier));
			}
			return ReturnList;
		}

		public void AddDataItemToMonitor(uint PidKey) {
			// Check if the data item (owned by this data source) is present and not already being monitored
			if (DataItemDictionary.ContainsKey(PidKey) && !MonitoringList.Contains(PidKey)) {
				MonitoringList.Add(PidKey);
			} else {
				// This branch also runs when the key is owned here but already monitored, and then
				// passes the key on to the children.
				foreach (DataSource Child in Children) {
					Child.AddDataItemToMonitor(PidKey);
				}
			}
		}

		public void AddDataItemToMonitor(string Identifier) {
			List<uint> PidKeys = GetPidKeysForIdentifier(Identifier);
			foreach (uint PidKey in PidKeys) {
				AddDataItemToMonitor(PidKey);
			}
		}

		public void AddDataItemToMonitor(DataType datatype) {
			// Builds the "::Name" form so the enum name is used as a partial identifier.
			AddDataItemToMonitor("::" + datatype.ToString());
		}

		public void AddDataItemsToMonitor(IEnumerable<string> DataItemsToMonitor) {
			foreach (string Identifier in DataItemsToMonitor) {
				AddDataItemToMonitor(Identifier);
			}
		}

		public void ClearDataItemMonitorList() {
			MonitoringList.Clear();
			foreach (DataSource Child in Children) {
				Child.ClearDataItemMonitorList();
			}
		}

		public void SubscribeToDataItemUpdate(string Identifier, Action<DataValue> Callback) {
			AddDataItemToMonitor(Identifier);
			// Only the first key decides where callbacks go. If this node owns it, every matched
			// key is registered here. Otherwise each direct child registers, and deeper nodes get
			// none. With no keys, no callback is registered.
			List<uint> PidKeys = GetPidKeysForIdentifier(Identifier);
			foreach (uint PidKey in PidKeys) {
				if (DataItemDictionary.ContainsKey(PidKey)) {
					AddCallbackForDataItem(Identifier, Callback);
					return;
				} else {
					// Own keys are listed first, so none is owned here. Each child registers the
					// callback once for all its matching keys.
					foreach (DataSource Child in Children) {
						Child.AddCallbackForDataItem(Identifier, Callback);
					}
					return;
				}
			}
		}

		public void UnsubscribeAndUnmonitorAllItemUpdates() {
			// Callbacks are cleared on every node, while monitoring lists are cleared through
			// ClearDataItemMonitorList.
			CallbackList.Clear();
			ClearDataItemMonitorList();
			foreach (DataSource Child in Children) {
				Child.UnsubscribeAndUnmonitorAllItemUpdates();
			}
		}

		public void SubscribeToDataItemUpdate(DataType DataType, Action<DataValue> Callback) {
			SubscribeToDataItemUpdate("::" + DataType.ToString(), Callback);
		}

		private void AddCallbackForDataItem(string Identifier, Action<DataValue> Callback) {
			List<uint> PidKeys = GetPidKeysForIdentifier(Identifier);
			foreach (uint PidKey in PidKeys) {
				if (CallbackList.ContainsKey(PidKey)) {
					CallbackList[PidKey].Add(Callback);
				} else {
					CallbackList[PidKey] = new List<Action<DataValue>> { Callback };
				}
			}
		}

		public void AddDataSourceOutput(IDataSourceOutput DataSourceOutput) {
			// Adding the same output twice has no effect, so it gets each call once per node it is
			// attached to.
			if (!DataSourceOutputs.Contains(DataSourceOutput)) {
				DataSourceOutputs.Add(DataSourceOutput);
			}
		}
		public void RemoveDataSourceOutput(IDataSourceOutput DataSourceOutput) {
			if (DataSourceOutputs.Contains(DataSourceOutput)) {
				DataSourceOutputs.Remove(DataSourceOutput);
			}
		}
	}
}
