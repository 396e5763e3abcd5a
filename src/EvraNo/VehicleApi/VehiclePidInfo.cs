/*
 * Adds vehicle details to a data item's description: PID type, protocol, flags, send and receive
 * addresses, PID number, the byte offset and size of the value, and how it is scaled. The
 * constructor passes the given item info to the base constructor and then stores each argument
 * unchanged. The enum lookup and the manufacturer-specific data default to null.
 */
using EvraNo.DataSource;

namespace EvraNo.VehicleApi {
	public class VehiclePidInfo : DataItemInfo {
		/// <summary>
		/// ScalingFunction turns a raw integer into a scaled number, and ScalingEnumLookup maps a
		/// scaled number to text.
		/// </summary>
		public delegate double ScalingFunction(ulong Raw);
		public delegate string ScalingEnumLookup(double Scaled);

		public VehiclePidType PidType;
		public VehicleProtocol Protocol;
		public uint Flags;

		public uint SendAddress;
		public uint RecvAddress;
		public uint AltRecvAddress;
		public uint PidNumber;

		public uint ByteOffset;
		public uint ByteSize;

		public VehiclePidScalingType ScalingType;
		public ScalingFunction ScalingFunc;
		public ScalingEnumLookup ScalingLookup;

		public object ManufacturerSpecificData;


		public VehiclePidInfo(DataItemInfo dataItemInfo, VehiclePidType pidType, VehicleProtocol protocol, uint flags,
			uint sendAddress, uint recvAddress, uint altRecvAddress, uint pidNumber,
			uint byteOffset, uint byteSize,
			VehiclePidScalingType scalingType, ScalingFunction scalingFunc, ScalingEnumLookup scalingLookup = null,
			object manufacturerSpecificData = null) : base(dataItemInfo) {

			PidType = pidType;
			Protocol = protocol;
			Flags = flags;
			SendAddress = sendAddress;
			RecvAddress = recvAddress;
			AltRecvAddress = altRecvAddress;
			PidNumber = pidNumber;
			ByteOffset = byteOffset;
			ByteSize = byteSize;
			ScalingType = scalingType;
			ScalingFunc = scalingFunc;
			ScalingLookup = scalingLookup;
			ManufacturerSpecificData = manufacturerSpecificData;
		}
	}
}
