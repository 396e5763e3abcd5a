/*
 * Describes one configurable gauge option: its identifier, display name, category, visibility,
 * storage type and allowed range, all fixed at construction. For enum options the constructor maps
 * each enum value within Minimum to Maximum to its name, and the lookup methods and EnumValuesList
 * read that map; for other types the map is null. RangeString turns the type and range into a
 * short hint for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraNo.Gauges
{
    public class DlGaugeOptionInfo
    {
        public DlGaugeOption Option { get; }

        public string Name { get; }

        public DlGaugeOptionVisibility Visibility { get; }

        public DlGaugeOptionDataType DataType { get; }

        public DlGaugeOptionCategory Category { get; }

        public Object Maximum { get; }

        public Object Minimum { get; }

        public Type EnumType { get; }

        public Dictionary<int, string> EnumValues { get; }

        /// <summary>
        /// Builds a new list on each call, or returns null for non-enum options.
        /// </summary>
        public List<string> EnumValuesList
        {
            get
            {
                if (EnumValues != null)
                    return EnumValues.Values.ToList();

                return null;
            }
        }

        public DlGaugeOptionInfo(DlGaugeOption GaugeOption, string OptionName,
            DlGaugeOptionCategory OptionCategory, DlGaugeOptionVisibility OptionVisibility,
            DlGaugeOptionDataType StorageType, Type TypeOfEnum, Object RangeMinimum, Object RangeMaximum)
        {
            this.Option = GaugeOption;
            this.Name = OptionName;
            this.Visibility = OptionVisibility;
            this.DataType = StorageType;
            this.Category = OptionCategory;
            this.Minimum = RangeMinimum;
            this.Maximum = RangeMaximum;

            if (DataType == DlGaugeOptionDataType.Enum)
            {
                EnumType = TypeOfEnum;

                EnumValues = new Dictionary<int, string>();

                // Minimum and Maximum must be boxed ints, because unboxing any other boxed type to
                // int throws; enum values outside that inclusive range are left out.
                foreach (int aValue in Enum.GetValues(EnumType))
                {
                    if (aValue >= (int)Minimum && aValue <= (int)Maximum)
                    {
                        EnumValues[aValue] = Enum.GetName(EnumType, aValue);
                    }
                }
            }
            else
            {
                this.EnumType = null;
                this.EnumValues = null;
            }
        }

        public string RangeString
        {
            get
            {
                switch (DataType)
                {
                    case DlGaugeOptionDataType.Float:
                        {
                            // These are unboxing casts: Float options need boxed double bounds and
                            // Integer options boxed long bounds, or the cast throws
                            // InvalidCastException.
                            return $"Numeric value between {(double)this.Minimum} and {(double)this.Maximum}";
                        }

                    case DlGaugeOptionDataType.Integer:
                        {
                            return $"Whole number between {(long)this.Minimum} and {(long)this.Maximum}";
                        }

                    case DlGaugeOptionDataType.Bool:
                        {
                            return "";
                        }

                    case DlGaugeOptionDataType.String:
                        {
                            return "Text value";
                        }

                    case DlGaugeOptionDataType.Enum:
                        {
                            return "";
                        }
                }

                // Reached only for data types the switch does not list.
                return Minimum.ToString() + " - " + this.Maximum.ToString();
            }
        }

        /// <summary>
        /// Only for enum options, since EnumValues is null otherwise; a value with no entry comes
        /// back as its number in text, so 7 gives 7.
        /// </summary>
        public string LookupEnumDisplayString(long value)
        {
            if (EnumValues.ContainsKey((int)value))
                return EnumValues[(int)value];

            return $"{value}";
        }

        /// <summary>
        /// Returns the first value whose name matches exactly. An unknown name returns 0, the same
        /// result as a name whose value is 0.
        /// </summary>
        public Int64 LookupEnumValueFromString(string value)
        {
            if (EnumValues.ContainsValue(value))
            {
                foreach (KeyValuePair<int, string> pair in EnumValues)
                {
                    if (pair.Value == value)
                        return pair.Key;
                }

                return 0;
            }

            return 0;
        }
    }
}
