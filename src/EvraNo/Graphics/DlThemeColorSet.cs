/*
 * Builds palettes that map each theme color slot to a concrete color, as a dictionary from
 * DlThemeColor to DlColor. Entries are written as SKColor values, so the code relies on SKColor
 * converting implicitly to DlColor. Each static factory fills a new instance with a collection
 * initializer every time it is called, so callers can change the result without touching any other
 * palette. Because the initializer calls Add, a key written twice in one factory would throw
 * ArgumentException when that factory runs. GetStockColorSet picks a factory from a stock enum
 * value: White gives the Light set, Black gives the Dark set, and every other value gives the
 * Default set. Default is the same as Light, and GetStockColorSet never returns the
 * SensorTap_SimpleFlat or WhiteBrushed sets, which callers must request by name.
 */
using System.Collections.Generic;
using SkiaSharp;

namespace EvraNo.Graphics
{
	// 表示色セットを表す。
	// 実際の色を含む。
	public class DlThemeColorSet : Dictionary<DlThemeColor, DlColor>
	{
		// 標準色セットを取得する。
		public static DlThemeColorSet GetStockColorSet(DlThemeStockColorSet stockColorSet)
		{
			// Every path through this switch returns a freshly built set, and no input throws. The
			// default label sits in the same section as the listed colors, so any value without
			// its own case ends up at GetBuiltinColorSet_Default. That includes an integer cast to
			// DlThemeStockColorSet that matches no named member.
			switch(stockColorSet)
			{
			// White uses the Light set: white face, near-black frames, and black ticks, labels,
			// and titles. For example, FacePrimary is (255, 255, 255) and TicksLarge is (0, 0, 0).
			case DlThemeStockColorSet.White: return GetBuiltinColorSet_Light();
			// Black uses the Dark set. It inverts the contrast of the Light set: the face becomes
			// gray (100, 100, 100), and ticks, labels, and titles become white or light gray, for
			// example TicksLarge (255, 255, 255) and TicksMedium (210, 210, 210). The pointer,
			// LCD, band, and marker entries are the same as in Light, except
			// PointerMountFacePrimary, which is (100, 100, 100) instead of (60, 60, 60).
			case DlThemeStockColorSet.Black: return GetBuiltinColorSet_Dark();

			// None shares this section with default, so the "no stock set" case gives the same
			// palette as any unrecognized value. It does not give an empty dictionary. Callers can
			// therefore look up any key that the Light factory defines.
			case DlThemeStockColorSet.None: default:
			// None of these named stock colors has a palette of its own. Red, Navy, and the rest
			// all return the Default set, so choosing one of them changes nothing in the returned
			// colors. To give one its own palette, move it out of this section into its own case.
			case DlThemeStockColorSet.Silver: case DlThemeStockColorSet.Gray: case DlThemeStockColorSet.Red: case DlThemeStockColorSet.Orange: case DlThemeStockColorSet.Maroon: case DlThemeStockColorSet.Yellow: case DlThemeStockColorSet.Olive: case DlThemeStockColorSet.Lime: case DlThemeStockColorSet.Green: case DlThemeStockColorSet.Aqua: case DlThemeStockColorSet.Teal: case DlThemeStockColorSet.Blue: case DlThemeStockColorSet.Navy: case DlThemeStockColorSet.Fuschia: case DlThemeStockColorSet.Purple:
				// Default forwards to GetBuiltinColorSet_Light, so this returns a new Light
				// dictionary on each call. In that set the three-byte SKColor constructor is used,
				// which leaves alpha at 255, so every color is fully opaque. The other sets use
				// the packed uint form in some entries, for example TicksLarge 0xFF3E3F41. In that
				// form the top byte is alpha, so 0xFF also gives full opacity.
				return GetBuiltinColorSet_Default();
			}
		}

		// ビルトインの色セット(Default)を取得する。
		public static DlThemeColorSet GetBuiltinColorSet_Default() => GetBuiltinColorSet_Light();

		// ビルトインの色セット(Light)を取得する。
		public static DlThemeColorSet GetBuiltinColorSet_Light() => new DlThemeColorSet
		{
			{DlThemeColor.Light, new SKColor(211, 211, 211)},
			{DlThemeColor.Highlight, new SKColor(255, 255, 255)},
			{DlThemeColor.Shadow, new SKColor(40, 40, 40)},
			{DlThemeColor.DarkShadow, new SKColor(0, 0, 0)},

			{DlThemeColor.DashboardWallpaperPrimary, new SKColor(211, 211, 211)},
			{DlThemeColor.DashboardWallpaperSecondary, new SKColor(80, 80, 80)},

			{DlThemeColor.OuterFramePrimary, new SKColor(40, 40, 40)},
			{DlThemeColor.OuterFrameSecondary, new SKColor(80, 80, 80)},

			{DlThemeColor.InnerFramePrimary, new SKColor(100, 100, 100)},
			{DlThemeColor.InnerFrameSecondary, new SKColor(60, 60, 60)},

			{DlThemeColor.FacePrimary, new SKColor(255, 255, 255)},
			{DlThemeColor.FaceSecondary, new SKColor(255, 255, 255)},

			{DlThemeColor.TicksLarge, new SKColor(0, 0, 0)},
			{DlThemeColor.TicksMedium, new SKColor(40, 40, 40)},
			{DlThemeColor.TicksSmall, new SKColor(80, 80, 80)},

			{DlThemeColor.TickLabelsLarge, new SKColor(0, 0, 0)},
			{DlThemeColor.TickLabelsMedium, new SKColor(40, 40, 40)},
			{DlThemeColor.TickLabelsSmall, new SKColor(80, 80, 80)},

			{DlThemeColor.PointerPrimary, new SKColor(255, 0, 0)},
			{DlThemeColor.PointerMountOuterFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountInnerFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountFacePrimary, new SKColor(60, 60, 60)},

			{DlThemeColor.LcdFramePrimary, new SKColor(0, 0, 0)},
			{DlThemeColor.LcdFacePrimary, new SKColor(200, 200, 200)},
			{DlThemeColor.LcdTextPrimary, new SKColor(60, 60, 60)},

			{DlThemeColor.TitlePrimary, new SKColor(0, 0, 0)},
			{DlThemeColor.SubtitlePrimary, new SKColor(0, 0, 0)},

			{DlThemeColor.ColorBand1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.ColorBand2Primary, new SKColor(0, 0, 255)},
			{DlThemeColor.ColorBand3Primary, new SKColor(255, 140, 0)},
			{DlThemeColor.ColorBand4Primary, new SKColor(255, 255, 0)},
			{DlThemeColor.ColorBand5Primary, new SKColor(64, 192, 64)},

			{DlThemeColor.Marker1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.Marker2Primary, new SKColor(0, 255, 0)},
			{DlThemeColor.Marker3Primary, new SKColor(0, 0, 255)},
		};

		// ビルトインの色セット(Dark)を取得する。
		public static DlThemeColorSet GetBuiltinColorSet_Dark() => new DlThemeColorSet
		{
			{DlThemeColor.Light, new SKColor(211, 211, 211)},
			{DlThemeColor.Highlight, new SKColor(255, 255, 255)},
			{DlThemeColor.Shadow, new SKColor(40, 40, 40)},
			{DlThemeColor.DarkShadow, new SKColor(0, 0, 0)},

			{DlThemeColor.DashboardWallpaperPrimary, new SKColor(80, 80, 80)},
			{DlThemeColor.DashboardWallpaperSecondary, new SKColor(80, 80, 80)},

			{DlThemeColor.OuterFramePrimary, new SKColor(160, 160, 160)},
			{DlThemeColor.OuterFrameSecondary, new SKColor(120, 120, 120)},

			{DlThemeColor.InnerFramePrimary, new SKColor(100, 100, 100)},
			{DlThemeColor.InnerFrameSecondary, new SKColor(140, 140, 140)},

			{DlThemeColor.FacePrimary, new SKColor(100, 100, 100)},
			{DlThemeColor.FaceSecondary, new SKColor(100, 100, 100)},

			{DlThemeColor.TicksLarge, new SKColor(255, 255, 255)},
			{DlThemeColor.TicksMedium, new SKColor(210, 210, 210)},
			{DlThemeColor.TicksSmall, new SKColor(160, 160, 160)},

			{DlThemeColor.TickLabelsLarge, new SKColor(255, 255, 255)},
			{DlThemeColor.TickLabelsMedium, new SKColor(210, 210, 210)},
			{DlThemeColor.TickLabelsSmall, new SKColor(160, 160, 160)},

			{DlThemeColor.PointerPrimary, new SKColor(255, 0, 0)},
			{DlThemeColor.PointerMountOuterFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountInnerFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountFacePrimary, new SKColor(100, 100, 100)},

			{DlThemeColor.LcdFramePrimary, new SKColor(0, 0, 0)},
			{DlThemeColor.LcdFacePrimary, new SKColor(200, 200, 200)},
			{DlThemeColor.LcdTextPrimary, new SKColor(60, 60, 60)},

			{DlThemeColor.TitlePrimary, new SKColor(255, 255, 255)},
			{DlThemeColor.SubtitlePrimary, new SKColor(255, 255, 255)},

			{DlThemeColor.ColorBand1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.ColorBand2Primary, new SKColor(0, 0, 255)},
			{DlThemeColor.ColorBand3Primary, new SKColor(255, 140, 0)},
			{DlThemeColor.ColorBand4Primary, new SKColor(255, 255, 0)},
			{DlThemeColor.ColorBand5Primary, new SKColor(64, 192, 64)},

			{DlThemeColor.Marker1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.Marker2Primary, new SKColor(0, 255, 0)},
			{DlThemeColor.Marker3Primary, new SKColor(0, 0, 255)},
		};

		// ビルトインの色セット(SensorTap_SimpleFlat)を取得する。
		public static DlThemeColorSet GetBuiltinColorSet_SensorTap_SimpleFlat() => new DlThemeColorSet
		{
			{DlThemeColor.Light, new SKColor(211, 211, 211)},
			{DlThemeColor.Highlight, new SKColor(255, 255, 255)},
			{DlThemeColor.Shadow, new SKColor(40, 40, 40)},
			{DlThemeColor.DarkShadow, new SKColor(0, 0, 0)},

			{DlThemeColor.DashboardWallpaperPrimary, new SKColor(80, 80, 80)},
			{DlThemeColor.DashboardWallpaperSecondary, new SKColor(80, 80, 80)},

			{DlThemeColor.OuterFramePrimary, new SKColor(160, 160, 160)},
			{DlThemeColor.OuterFrameSecondary, new SKColor(120, 120, 120)},

			{DlThemeColor.InnerFramePrimary, new SKColor(100, 100, 100)},
			{DlThemeColor.InnerFrameSecondary, new SKColor(140, 140, 140)},

			{DlThemeColor.FacePrimary, new SKColor(46, 46, 48)},
			{DlThemeColor.FaceSecondary, new SKColor(0, 0, 0)},

			{DlThemeColor.TicksLarge, new SKColor(0xFF3E3F41)},
			{DlThemeColor.TicksMedium, new SKColor(0xFF3E3F41)},
			{DlThemeColor.TicksSmall, new SKColor(0xFF3E3F41)},

			{DlThemeColor.TickLabelsLarge, new SKColor(0xFF3E3F41)},
			{DlThemeColor.TickLabelsMedium, new SKColor(0xFF38393B)},
			{DlThemeColor.TickLabelsSmall, new SKColor(0xFF333436)},

			{DlThemeColor.PointerPrimary, new SKColor(255, 0, 0)},
			{DlThemeColor.PointerMountOuterFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountInnerFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountFacePrimary, new SKColor(100, 100, 100)},

			{DlThemeColor.LcdFramePrimary, new SKColor(0, 0, 0)},
			{DlThemeColor.LcdFacePrimary, new SKColor(200, 200, 200)},
			{DlThemeColor.LcdTextPrimary, new SKColor(0xFFE1E1E1)},

			{DlThemeColor.TitlePrimary, new SKColor(0xFFB7B7B7)},
			{DlThemeColor.SubtitlePrimary, new SKColor(0xFFB7B7B7)},

			{DlThemeColor.ColorBand1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.ColorBand2Primary, new SKColor(0, 0, 255)},
			{DlThemeColor.ColorBand3Primary, new SKColor(255, 140, 0)},
			{DlThemeColor.ColorBand4Primary, new SKColor(255, 255, 0)},
			{DlThemeColor.ColorBand5Primary, new SKColor(64, 192, 64)},

			{DlThemeColor.Marker1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.Marker2Primary, new SKColor(0, 255, 0)},
			{DlThemeColor.Marker3Primary, new SKColor(0, 0, 255)},
		};

		// ビルトインの色セット(WhiteBrushed)を取得する。
		public static DlThemeColorSet GetBuiltinColorSet_WhiteBrushed() => new DlThemeColorSet
		{
			{DlThemeColor.Light, new SKColor(211, 211, 211)},
			{DlThemeColor.Highlight, new SKColor(255, 255, 255)},
			{DlThemeColor.Shadow, new SKColor(40, 40, 40)},
			{DlThemeColor.DarkShadow, new SKColor(0, 0, 0)},

			{DlThemeColor.DashboardWallpaperPrimary, new SKColor(211, 211, 211)},
			{DlThemeColor.DashboardWallpaperSecondary, new SKColor(80, 80, 80)},

			{DlThemeColor.OuterFramePrimary, new SKColor(20, 20, 20)},
			{DlThemeColor.OuterFrameSecondary, new SKColor(30, 30, 30)},

			{DlThemeColor.InnerFramePrimary, new SKColor(30, 30, 30)},
			{DlThemeColor.InnerFrameSecondary, new SKColor(10, 10, 10)},

			{DlThemeColor.FacePrimary, new SKColor(240, 240, 240)},
			{DlThemeColor.FaceSecondary, new SKColor(235, 235, 235)},

			{DlThemeColor.TicksLarge, new SKColor(0, 0, 0)},
			{DlThemeColor.TicksMedium, new SKColor(40, 40, 40)},
			{DlThemeColor.TicksSmall, new SKColor(80, 80, 80)},

			{DlThemeColor.TickLabelsLarge, new SKColor(0, 0, 0)},
			{DlThemeColor.TickLabelsMedium, new SKColor(40, 40, 40)},
			{DlThemeColor.TickLabelsSmall, new SKColor(80, 80, 80)},

			{DlThemeColor.PointerPrimary, new SKColor(255, 0, 0)},
			{DlThemeColor.PointerMountOuterFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountInnerFramePrimary, new SKColor(60, 60, 60)},
			{DlThemeColor.PointerMountFacePrimary, new SKColor(60, 60, 60)},

			{DlThemeColor.LcdFramePrimary, new SKColor(255, 255, 255)},
			{DlThemeColor.LcdFacePrimary, new SKColor(38, 38, 38)},
			{DlThemeColor.LcdTextPrimary, new SKColor(250, 250, 250)},

			{DlThemeColor.TitlePrimary, new SKColor(0, 0, 0)},
			{DlThemeColor.SubtitlePrimary, new SKColor(220, 220, 220)},

			{DlThemeColor.ColorBand1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.ColorBand2Primary, new SKColor(0, 0, 255)},
			{DlThemeColor.ColorBand3Primary, new SKColor(255, 140, 0)},
			{DlThemeColor.ColorBand4Primary, new SKColor(255, 255, 0)},
			{DlThemeColor.ColorBand5Primary, new SKColor(64, 192, 64)},

			{DlThemeColor.Marker1Primary, new SKColor(255, 0, 0)},
			{DlThemeColor.Marker2Primary, new SKColor(0, 255, 0)},
			{DlThemeColor.Marker3Primary, new SKColor(0, 0, 255)},
		};
	}
}
