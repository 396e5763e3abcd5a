using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EvraNo.Graphics;
using SkiaSharp;

namespace EvraNo.Gauges
{
    /// <summary>
    /// The option values of one gauge, each described by a DlGaugeOptionInfo. Every option starts
    /// at a plain default that draws a readable dial. Enum options hold the enum value itself.
    /// </summary>
    public class DlGaugeOptions : INotifyPropertyChanged, INotifyCollectionChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CollectionChanged reports single-option replacements; PropertyChanged covers GaugeType
        /// and GaugeStyle.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private DlGaugeType _GaugeType = DlGaugeType.Dial;
        private DlThemeStyle _GaugeStyle = DlThemeStyle.Basic;
        /// <summary>
        /// Each instance copies the defaults, so changing one gauge never touches DefaultValues or
        /// another gauge. The keys are fixed to those in DefaultValues: every getter and
        /// SetOptionValue throw KeyNotFoundException for any other option.
        /// </summary>
        private readonly Dictionary<DlGaugeOption, object> OptionValues = new Dictionary<DlGaugeOption, object>(DefaultValues);

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, named through
        /// CallerMemberName.
        /// </summary>
        public DlGaugeType GaugeType { get { return _GaugeType; } set { if (_GaugeType != value) { _GaugeType = value; OnPropertyChanged(); } } }
        public DlThemeStyle GaugeStyle { get { return _GaugeStyle; } set { if (_GaugeStyle != value) { _GaugeStyle = value; OnPropertyChanged(); } } }

        public object GetOptionValueObject(DlGaugeOption option)
        {
            // Returns the stored object; enum options come back boxed as their enum type.
            return OptionValues[option];
        }

        /// <summary>
        /// Convert.ToSingle accepts any IConvertible stored value, so a double or int set through
        /// SetOptionValue still reads as float; a value that cannot convert throws.
        /// </summary>
        public float GetOptionValueFloat(DlGaugeOption option)
        {
            return Convert.ToSingle(OptionValues[option]);
        }

        public bool GetOptionValueBool(DlGaugeOption option)
        {
            return Convert.ToBoolean(OptionValues[option]);
        }

        /// <summary>
        /// Convert.ToString turns a null stored value into an empty string and formats numbers with
        /// the current culture.
        /// </summary>
        public string GetOptionValueString(DlGaugeOption option)
        {
            return Convert.ToString(OptionValues[option]);
        }

        /// <summary>
        /// Stores any value without checking its type or the range in OptionInfoList. The old value
        /// is read first, so an unknown option throws before anything changes. CollectionChanged
        /// fires with a Replace of the old pair by the new one, even when both values are equal.
        /// </summary>
        public void SetOptionValue(DlGaugeOption option, object value)
        {
            object oldValue = OptionValues[option];
            OptionValues[option] = value;
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                new KeyValuePair<DlGaugeOption, object>(option, value), new KeyValuePair<DlGaugeOption, object>(option, oldValue)));
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Derives each option's editor data from its default value. The type tests run bool,
        /// string, Enum, then float, so any other numeric default is treated as Float. Ranges
        /// default to 0..1 for fractions; enums get the whole int range; angles and DegreesPerTick
        /// get -360..360. Minimum and maximum are boxed doubles, except boxed ints for enums. A
        /// null default would throw at value.GetType().
        /// </summary>
        private static Dictionary<DlGaugeOption, DlGaugeOptionInfo> CreateOptionInfoList()
        {
            var list = new Dictionary<DlGaugeOption, DlGaugeOptionInfo>();
            foreach (var option in DefaultValues)
            {
                object value = option.Value;
                DlGaugeOptionDataType dataType = value is bool ? DlGaugeOptionDataType.Bool : value is string ? DlGaugeOptionDataType.String : value is Enum ? DlGaugeOptionDataType.Enum : DlGaugeOptionDataType.Float;
                object minimum = 0.0, maximum = 1.0;
                if (dataType == DlGaugeOptionDataType.Enum)
                {
                    minimum = int.MinValue;
                    maximum = int.MaxValue;
                }
                else if (option.Key == DlGaugeOption.Dial_StartAngleDegrees || option.Key == DlGaugeOption.Dial_SweepDegrees || option.Key.ToString().EndsWith("DegreesPerTick"))
                {
                    minimum = -360.0;
                    maximum = 360.0;
                }
                else if (option.Key == DlGaugeOption.Pointer_InnerRadius)
                {
                    // A negative inner radius runs the pointer's tail past the centre.
                    minimum = -1.0;
                }
                // The display name swaps underscores for spaces, e.g. "LCD_CenterX" becomes "LCD
                // CenterX". The recorded type is the default's runtime type, such as Single or the
                // enum type.
                list[option.Key] = new DlGaugeOptionInfo(option.Key, option.Key.ToString().Replace('_', ' '), GetCategory(option.Key),
                    DlGaugeOptionVisibility.VisibleAlways, dataType, value.GetType(), minimum, maximum);
            }
            return list;
        }

        /// <summary>
        /// The category comes from the option's numeric value, tested in ascending bands with the
        /// first match winning: below 120 Title, below 1000 Subtitle, and so on, with 9000 and
        /// above DigitalDisplay. A new option must take a number inside its category's band, e.g.
        /// 4500 lands in Face.
        /// </summary>
        private static DlGaugeOptionCategory GetCategory(DlGaugeOption option)
        {
            int number = (int)option;
            if (number < 120) return DlGaugeOptionCategory.Title;
            if (number < 1000) return DlGaugeOptionCategory.Subtitle;
            if (number < 2000) return DlGaugeOptionCategory.DialGauge;
            if (number < 4000) return DlGaugeOptionCategory.Frame;
            if (number < 5000) return DlGaugeOptionCategory.Face;
            if (number < 6000) return DlGaugeOptionCategory.TickMarks;
            if (number < 9000) return DlGaugeOptionCategory.Pointer;
            return DlGaugeOptionCategory.DigitalDisplay;
        }

        /// <summary>
        /// Sizes and positions are fractions of the gauge, as GaugeView_CalculateRuntimeData reads
        /// them; angles are in degrees, clockwise from the right.
        /// </summary>
        private static readonly Dictionary<DlGaugeOption, object> DefaultValues = new Dictionary<DlGaugeOption, object>
        {
            { DlGaugeOption.Title_Enabled, true },
            { DlGaugeOption.Title_PositionX, 0.5f },
            { DlGaugeOption.Title_PositionY, 0.32f },
            { DlGaugeOption.Title_HorizontalAlignment, DlTextHorizontalAlignment.Center },
            { DlGaugeOption.Title_VerticalAlignment, DlTextVerticalAlignment.Middle },
            { DlGaugeOption.Title_TextSize, 0.055f },
            { DlGaugeOption.Title_Typeface_FamilyName, "Arial" },
            { DlGaugeOption.Title_Typeface_Weight, SKFontStyleWeight.Bold },
            { DlGaugeOption.Title_Typeface_Width, SKFontStyleWidth.Normal },
            { DlGaugeOption.Title_Typeface_Slant, SKFontStyleSlant.Upright },

            { DlGaugeOption.Subtitle_Enabled, true },
            { DlGaugeOption.Subtitle_PositionX, 0.5f },
            { DlGaugeOption.Subtitle_PositionY, 0.39f },
            { DlGaugeOption.Subtitle_HorizontalAlignment, DlTextHorizontalAlignment.Center },
            { DlGaugeOption.Subtitle_VerticalAlignment, DlTextVerticalAlignment.Middle },
            { DlGaugeOption.Subtitle_TextSize, 0.045f },
            { DlGaugeOption.Subtitle_Typeface_FamilyName, "Arial" },
            { DlGaugeOption.Subtitle_Typeface_Weight, SKFontStyleWeight.Normal },
            { DlGaugeOption.Subtitle_Typeface_Width, SKFontStyleWidth.Normal },
            { DlGaugeOption.Subtitle_Typeface_Slant, SKFontStyleSlant.Upright },

            { DlGaugeOption.Dial_StartAngleDegrees, 135f },
            { DlGaugeOption.Dial_SweepDegrees, 270f },
            { DlGaugeOption.Dial_FrameType, DlFrameType.Default },
            { DlGaugeOption.Dial_FrameCornerRadius, 0.2f },
            { DlGaugeOption.Dial_CenterX, 0.5f },
            { DlGaugeOption.Dial_CenterY, 0.5f },

            { DlGaugeOption.OuterFrame_Enabled, true },
            { DlGaugeOption.OuterFrame_Size, 0.06f },
            { DlGaugeOption.Frame_Direction, DlGaugeOptionFrameDirection.Upright },
            { DlGaugeOption.CenterFrame_Enabled, true },
            { DlGaugeOption.CenterFrame_Size, 0.03f },
            { DlGaugeOption.InnerFrame_Enabled, true },
            { DlGaugeOption.InnerFrame_Size, 0.03f },
            { DlGaugeOption.Face_Enabled, true },

            { DlGaugeOption.LargeTick_TicksEnabled, true },
            { DlGaugeOption.LargeTick_BaselineEnabled, true },
            { DlGaugeOption.LargeTick_Radius, 0.86f },
            { DlGaugeOption.LargeTick_Length, 0.06f },
            { DlGaugeOption.LargeTick_Type, DlTickMarkType.Default },
            { DlGaugeOption.LargeTick_Position, DlTickMarkPosition.FirstSide },
            { DlGaugeOption.LargeTick_Width, 0.12f },
            { DlGaugeOption.LargeTick_DegreesPerTick, 27f },
            { DlGaugeOption.LargeTick_LabelsEnabled, true },
            { DlGaugeOption.LargeTick_LabelOffset, 0.08f },
            { DlGaugeOption.LargeTick_LabelType, DlTickLabelType.Decimal },
            { DlGaugeOption.LargeTick_LabelPosition, DlTickMarkPosition.FirstSide },
            { DlGaugeOption.LargeTick_LabelTextSize, 0.06f },
            { DlGaugeOption.LargeTick_LabelTypeface_FamilyName, "Arial" },
            { DlGaugeOption.LargeTick_LabelTypeface_Weight, SKFontStyleWeight.Bold },
            { DlGaugeOption.LargeTick_LabelTypeface_Width, SKFontStyleWidth.Normal },
            { DlGaugeOption.LargeTick_LabelTypeface_Slant, SKFontStyleSlant.Upright },

            { DlGaugeOption.MediumTick_TicksEnabled, true },
            { DlGaugeOption.MediumTick_BaselineEnabled, false },
            { DlGaugeOption.MediumTick_Radius, 0.86f },
            { DlGaugeOption.MediumTick_Length, 0.04f },
            { DlGaugeOption.MediumTick_Type, DlTickMarkType.Default },
            { DlGaugeOption.MediumTick_Position, DlTickMarkPosition.FirstSide },
            { DlGaugeOption.MediumTick_Width, 0.08f },
            { DlGaugeOption.MediumTick_DegreesPerTick, 6f },
            { DlGaugeOption.MediumTick_LabelsEnabled, false },
            { DlGaugeOption.MediumTick_LabelOffset, 0.04f },
            { DlGaugeOption.MediumTick_LabelType, DlTickLabelType.Decimal },
            { DlGaugeOption.MediumTick_LabelPosition, DlTickMarkPosition.FirstSide },
            { DlGaugeOption.MediumTick_LabelTextSize, 0.04f },
            { DlGaugeOption.MediumTick_LabelTypeface_FamilyName, "Arial" },
            { DlGaugeOption.MediumTick_LabelTypeface_Weight, SKFontStyleWeight.Normal },
            { DlGaugeOption.MediumTick_LabelTypeface_Width, SKFontStyleWidth.Normal },
            { DlGaugeOption.MediumTick_LabelTypeface_Slant, SKFontStyleSlant.Upright },

            { DlGaugeOption.SmallTick_TicksEnabled, true },
            { DlGaugeOption.SmallTick_BaselineEnabled, false },
            { DlGaugeOption.SmallTick_Radius, 0.86f },
            { DlGaugeOption.SmallTick_Length, 0.025f },
            { DlGaugeOption.SmallTick_Type, DlTickMarkType.Default },
            { DlGaugeOption.SmallTick_Position, DlTickMarkPosition.FirstSide },
            { DlGaugeOption.SmallTick_Width, 0.05f },
            { DlGaugeOption.SmallTick_DegreesPerTick, 1.5f },
            { DlGaugeOption.SmallTick_LabelsEnabled, false },
            { DlGaugeOption.SmallTick_LabelOffset, 0.03f },
            { DlGaugeOption.SmallTick_LabelType, DlTickLabelType.Decimal },
            { DlGaugeOption.SmallTick_LabelPosition, DlTickMarkPosition.FirstSide },
            { DlGaugeOption.SmallTick_LabelTextSize, 0.03f },
            { DlGaugeOption.SmallTick_LabelTypeface_FamilyName, "Arial" },
            { DlGaugeOption.SmallTick_LabelTypeface_Weight, SKFontStyleWeight.Normal },
            { DlGaugeOption.SmallTick_LabelTypeface_Width, SKFontStyleWidth.Normal },
            { DlGaugeOption.SmallTick_LabelTypeface_Slant, SKFontStyleSlant.Upright },

            { DlGaugeOption.Pointer_Enabled, true },
            { DlGaugeOption.Pointer_Type, DlPointerType.Default },
            { DlGaugeOption.Pointer_OuterRadius, 0.84f },
            { DlGaugeOption.Pointer_InnerRadius, -0.15f },
            { DlGaugeOption.Pointer_Width, 0.035f },
            { DlGaugeOption.PointerMount_Radius, 0.1f },
            { DlGaugeOption.PointerMount_OuterFrame_Size, 0.02f },
            { DlGaugeOption.PointerMount_InnerFrame_Size, 0.01f },

            { DlGaugeOption.LCD_Enabled, true },
            { DlGaugeOption.LCD_CenterX, 0.5f },
            { DlGaugeOption.LCD_CenterY, 0.72f },
            { DlGaugeOption.LCD_Width, 0.36f },
            { DlGaugeOption.LCD_Height, 0.1f },
            { DlGaugeOption.LCD_CornerRadius, 0.3f },
            { DlGaugeOption.LCD_FrameThickness, 0.01f },
            { DlGaugeOption.LCD_FrameEnabled, true },
            { DlGaugeOption.LCDText_HorizontalAlignment, DlTextHorizontalAlignment.Center },
            { DlGaugeOption.LCDText_VerticalAlignment, DlTextVerticalAlignment.Middle },
            { DlGaugeOption.LCDText_TextSize, 0.07f },
            { DlGaugeOption.LCDText_Typeface_FamilyName, "Arial" },
            { DlGaugeOption.LCDText_Typeface_Weight, SKFontStyleWeight.Bold },
            { DlGaugeOption.LCDText_Typeface_Width, SKFontStyleWidth.Normal },
            { DlGaugeOption.LCDText_Typeface_Slant, SKFontStyleSlant.Upright },
        };

        /// <summary>
        /// The editor's description of each option, from its default value: its type, category and
        /// range. It is declared after DefaultValues, which it is built from.
        /// </summary>
        public static readonly Dictionary<DlGaugeOption, DlGaugeOptionInfo> OptionInfoList = CreateOptionInfoList();
    }
}
