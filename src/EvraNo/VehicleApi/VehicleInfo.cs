/*
 * Serializable plain record identifying one vehicle, with no behavior.
 */
using System;

namespace EvraNo.VehicleApi
{
    [Serializable]
    public class VehicleInfo
    {
        public uint Id;
        public uint Year;
        public string Make;
        public string Model;
        public string Vin;
    }
}
