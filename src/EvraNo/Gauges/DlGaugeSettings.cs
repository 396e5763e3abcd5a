using System.ComponentModel;
using System.Runtime.CompilerServices;
using EvraNo.Graphics;

namespace EvraNo.Gauges
{
    /// <summary>
    /// What a gauge shows: its type and style, value range, titles, colour bands and markers. A
    /// change of a property raises PropertyChanged, so the renderer picks its delegates again.
    /// </summary>
    public class DlGaugeSettings : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private DlGaugeType _GaugeType = DlGaugeType.Dial;
        private DlThemeStyle _GaugeStyle = DlThemeStyle.Basic;
        private double _RangeMinimum = 0;
        private double _RangeMaximum = 100;
        private double _RangeMultiplier = 1;
        private string _Title = "";
        private string _Subtitle = "";
        private DlThemePaintSet _PaintSet;

        public DlGaugeType GaugeType { get { return _GaugeType; } set { _GaugeType = value; OnPropertyChanged(); } }
        public DlThemeStyle GaugeStyle { get { return _GaugeStyle; } set { _GaugeStyle = value; _PaintSet = null; OnPropertyChanged(); } }
        public double RangeMinimum { get { return _RangeMinimum; } set { _RangeMinimum = value; OnPropertyChanged(); } }
        public double RangeMaximum { get { return _RangeMaximum; } set { _RangeMaximum = value; OnPropertyChanged(); } }
        /// <summary>
        /// Tick labels show range values divided by this, so 0 to 8000 with 1000 is labelled 0 to 8.
        /// </summary>
        public double RangeMultiplier { get { return _RangeMultiplier; } set { _RangeMultiplier = value; OnPropertyChanged(); } }
        public string Title { get { return _Title; } set { _Title = value; OnPropertyChanged(); } }
        public string Subtitle { get { return _Subtitle; } set { _Subtitle = value; OnPropertyChanged(); } }

        public DlColorBandInfo[] ColorBands = { new DlColorBandInfo(), new DlColorBandInfo(), new DlColorBandInfo(), new DlColorBandInfo(), new DlColorBandInfo() };
        public DlMarkerInfo[] Markers = { new DlMarkerInfo(), new DlMarkerInfo(), new DlMarkerInfo() };

        public DlThemeStyle GetGaugeStyle()
        {
            return _GaugeStyle;
        }

        /// <summary>
        /// The style's paint for a role. The set is built once per style, so each call gives the
        /// same paint instance.
        /// </summary>
        public DlPaint GetGaugePaint(DlThemePaint themePaint)
        {
            if (_PaintSet == null)
            {
                switch (_GaugeStyle)
                {
                    case DlThemeStyle.SensorTap_SimpleFlat:
                        _PaintSet = DlThemePaintSet.CreatePaintSet(DlThemeStockPaintSet.SensorTap_SimpleFlat);
                        break;
                    case DlThemeStyle.WhiteBrushed:
                        _PaintSet = DlThemePaintSet.CreatePaintSet(DlThemeStockPaintSet.WhiteBrushed);
                        break;
                    default:
                        _PaintSet = DlThemePaintSet.CreatePaintSet(DlThemeStockPaintSet.Default);
                        break;
                }
            }
            return _PaintSet[themePaint];
        }

        /// <summary>
        /// The text for a value, such as the LCD reading: up to two decimals, divided by
        /// RangeMultiplier when asked.
        /// </summary>
        public string GetDisplayStringForDouble(double Value, bool bApplyRangeMultiplier)
        {
            if (bApplyRangeMultiplier)
            {
                Value /= _RangeMultiplier;
            }
            return Value.ToString("0.##");
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
