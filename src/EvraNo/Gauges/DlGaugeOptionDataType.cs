/*
 * Value types a gauge option can hold, numbered from 1.
 */
using System;

namespace EvraNo.Gauges
{
    public enum DlGaugeOptionDataType
    {
        Integer = 1,
        Float = 2,
        String = 3,
        Bool = 4,

        Enum = 5,
    }
}
