/*
 * Turns a fraction value into display text for a gauge. When the typeface has glyphs for all the
 * superscript digits, all the subscript digits and the fraction slash, the numerator is written in
 * superscript and the denominator in subscript around that slash. Otherwise plain digits and "/"
 * are used. The proper form puts a whole part before the fraction, and the improper form folds the
 * whole part into the numerator. The file also declares style enums for frame, half-moon and multi
 * parts, and delegate types that build SKPaths for ticks, tick baselines and tick labels.
 */
using System;

using EvraNo.Common;
using EvraNo.Graphics;

using SkiaSharp;

namespace EvraNo.Gauges
{
  public partial class DlGaugeRenderer : DlGraphicsRenderer
  {
    protected internal partial struct Fraction
    {
      /// <summary>
      /// The setter is private, so only members of the struct itself can change the denominator.
      /// </summary>
      public int Denominator { get; private set; }

      public bool DoesTypefaceSupportFractionalGlyphs(SKTypeface typeface)
      {
        // Every one of the 21 glyphs must be present: ten superscript digits, ten subscript digits
        // and the fraction slash. If even one is missing, all three helpers fall back together, so
        // the output never mixes styles. A null typeface also returns false.
        if (    (typeface != null)
             && (typeface.CountGlyphs("\u2070") > 0)
             && (typeface.CountGlyphs("\u00B9") > 0)
             && (typeface.CountGlyphs("\u00B2") > 0)
             && (typeface.CountGlyphs("\u00B3") > 0)
             && (typeface.CountGlyphs("\u2074") > 0)
             && (typeface.CountGlyphs("\u2075") > 0)
             && (typeface.CountGlyphs("\u2076") > 0)
             && (typeface.CountGlyphs("\u2077") > 0)
             && (typeface.CountGlyphs("\u2078") > 0)
             && (typeface.CountGlyphs("\u2079") > 0)
             && (typeface.CountGlyphs("\u2080") > 0)
             && (typeface.CountGlyphs("\u2081") > 0)
             && (typeface.CountGlyphs("\u2082") > 0)
             && (typeface.CountGlyphs("\u2083") > 0)
             && (typeface.CountGlyphs("\u2084") > 0)
             && (typeface.CountGlyphs("\u2085") > 0)
             && (typeface.CountGlyphs("\u2086") > 0)
             && (typeface.CountGlyphs("\u2087") > 0)
             && (typeface.CountGlyphs("\u2088") > 0)
             && (typeface.CountGlyphs("\u2089") > 0)
             && (typeface.CountGlyphs("\u2044") > 0)
           )
          return (true);

        return (false);
      }

      /// <summary>
      /// Each ASCII digit is replaced in turn. The replacements are not ASCII digits, so later
      /// passes never touch earlier results. Non-digits such as a minus sign pass through
      /// unchanged, and with an unsupported typeface the string is returned as is.
      /// </summary>
      public string ToSuperscript(string numberValue, SKTypeface typeface)
      {
        if (DoesTypefaceSupportFractionalGlyphs(typeface))
        {
          numberValue = numberValue.Replace("0", "\u2070");
          numberValue = numberValue.Replace("1", "\u00B9");
          numberValue = numberValue.Replace("2", "\u00B2");
          numberValue = numberValue.Replace("3", "\u00B3");
          numberValue = numberValue.Replace("4", "\u2074");
          numberValue = numberValue.Replace("5", "\u2075");
          numberValue = numberValue.Replace("6", "\u2076");
          numberValue = numberValue.Replace("7", "\u2077");
          numberValue = numberValue.Replace("8", "\u2078");
          numberValue = numberValue.Replace("9", "\u2079");
        }

        return (numberValue);
      }

      /// <summary>
      /// Works like ToSuperscript but maps the digits to their subscript forms, under the same
      /// all-or-nothing glyph check.
      /// </summary>
      public string ToSubscript(string numberValue, SKTypeface typeface)
      {
        if (DoesTypefaceSupportFractionalGlyphs(typeface))
        {
          numberValue = numberValue.Replace("0", "\u2080");
          numberValue = numberValue.Replace("1", "\u2081");
          numberValue = numberValue.Replace("2", "\u2082");
          numberValue = numberValue.Replace("3", "\u2083");
          numberValue = numberValue.Replace("4", "\u2084");
          numberValue = numberValue.Replace("5", "\u2085");
          numberValue = numberValue.Replace("6", "\u2086");
          numberValue = numberValue.Replace("7", "\u2087");
          numberValue = numberValue.Replace("8", "\u2088");
          numberValue = numberValue.Replace("9", "\u2089");
        }

        return (numberValue);
      }

      /// <summary>
      /// Falls back to an ASCII "/" under the same check, so the slash always matches the digit
      /// style.
      /// </summary>
      public string GetFractionSlash(SKTypeface typeface)
      {
        if (DoesTypefaceSupportFractionalGlyphs(typeface))
          return ("\u2044");
        return ("/");
      }

      /// <summary>
      /// Example: WholeNumber 2, Numerator 3, Denominator 4 gives SignChar + "2 ³⁄₄", or SignChar +
      /// "2 3/4" when the glyphs are missing. A whole number with a zero numerator prints without a
      /// fraction.
      /// </summary>
      public string FormatAsProperFraction(SKTypeface typeface)
      {
        if (WholeNumber > 0)
        {
          if (Numerator == 0)
            return (SignChar + WholeNumber.ToString());

          return (string.Format(SignChar + WholeNumber.ToString() + " {0}{1}{2}", ToSuperscript(Numerator.ToString(), typeface), GetFractionSlash(typeface), ToSubscript(Denominator.ToString(), typeface)));
        }
        else
        {
          // Returns a bare "0" with no SignChar when both the whole part and the numerator are
          // zero.
          if (Numerator == 0)
            return ("0");

          return (string.Format(SignChar + "{0}{1}{2}", ToSuperscript(Numerator.ToString(), typeface), GetFractionSlash(typeface), ToSubscript(Denominator.ToString(), typeface)));
        }
      }

      public string FormatAsImproperFraction(SKTypeface typeface)
      {
        // The whole part is folded into the numerator: 2 and 3/4 becomes (2 * 4) + 3 = 11, shown
        // as 11 over 4.
        if (WholeNumber > 0)
          return (string.Format(SignChar + "{0}{1}{2}", ToSuperscript(((WholeNumber * Denominator) + Numerator).ToString(), typeface), GetFractionSlash(typeface), ToSubscript(Denominator.ToString(), typeface)));

        // The numerator is used alone here. There is no zero shortcut as in
        // FormatAsProperFraction, so a zero numerator still prints as a fraction over the
        // denominator.
        return (string.Format(SignChar + "{0}{1}{2}", ToSuperscript(Numerator.ToString(), typeface), GetFractionSlash(typeface), ToSubscript(Denominator.ToString(), typeface)));
      }
    }

    protected internal enum Basic_Frame_Type
    {
      Outer,
      Inner,
      Face
    }

    protected internal enum Basic_HalfMoon_Type
    {
      Short,
      Tall,
      Rounded,
      VeryRounded
    };

    protected internal enum Basic_Multi_Type
    {
      Style1,
      Style2,
      Style3,
      Style4,
      Style5,
      Style6,
      Style7,
      Style8,
      Style9
    }

    /// <summary>
    /// These delegates let shared tick-drawing code take per-gauge builders for a single tick mark,
    /// a tick baseline or a tick label. Each builder returns the SKPath to draw.
    /// </summary>
    protected internal delegate SKPath TickHelper_GetSingleTickPathDelegateType(DlGraphicsPaintInfo paintInfo, DlTickMarkItemData tickMarkItem);

    protected internal delegate SKPath TickHelper_GetTickBaselinePathDelegateType(DlGraphicsPaintInfo paintInfo, DlTickMarkBaselineData tickMarkBaseline);

    protected internal delegate SKPath TickHelper_GetTickLabelPathDelegateType(DlGraphicsPaintInfo paintInfo, DlTickLabelItemData tickLabelItem);
  }
}
