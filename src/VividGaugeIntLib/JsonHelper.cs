/*
 * Reads single named top-level values from a JSON object string, typed as string, integer, number
 * or SkiaSharp color, for callers that need settings out of JSON text. Each Get method parses the
 * whole string again on every call, checks that the named token exists and has the expected JSON
 * type, and reports success through its bool result and out parameter. Parse or access exceptions
 * are caught and their text passed to NativeMethods.MessageBox, so callers only ever see false.
 * The WithDefault wrappers turn any false result into the caller's default value.
 */
using SkiaSharp;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VividGaugeIntLib
{
    internal static class JsonHelper
    {
        /// <summary>
        /// Returns true only when the key exists and holds a JSON string; otherwise value is set to
        /// the empty string.
        /// </summary>
        internal static bool GetStringValue(string strJson, string name, out string value)
        {
            try
            {
                dynamic dynData = JsonConvert.DeserializeObject(strJson);

                // A missing key yields null here, while a JSON null yields a token of type Null,
                // which fails the type test and falls through to the empty result.
                if (dynData[name] != null && dynData[name].Type == JTokenType.String)
                {
                    value = dynData[name].Value;
                    return true;
                }
            }
            catch (Exception exception)
            {
                string sMessage = $"JSON Exception: {exception.Message}\nDetails: \n{exception.ToString()}\n"; 
                // The exception is shown rather than rethrown, so control continues to the false
                // result below.
                NativeMethods.MessageBox(IntPtr.Zero, sMessage, "JSON Exception", 0);
            }

            value = string.Empty;
            return false;
        }

        /// <summary>
        /// An empty-string value found in the JSON is returned as is, not replaced by defaultValue.
        /// </summary>
        internal static string GetStringValueWithDefault(string strJson, string name, string defaultValue)
        {
            string sValue; 
            if (GetStringValue(strJson, name, out sValue))
            {
                return sValue;
            }
            return defaultValue;
        }

        internal static bool GetIntValue(string strJson, string name, out int value)
        {
            try
            {
                dynamic dynData = JsonConvert.DeserializeObject(strJson);

                // Only Integer tokens match, so a value written as 3.0 is rejected and the caller
                // gets 0 and false.
                if (dynData[name] != null && dynData[name].Type == JTokenType.Integer)
                {
                    value = (int)dynData[name].Value;
                    return true;
                }
            }
            catch (Exception exception)
            {
                string sMessage = $"JSON Exception: {exception.Message}\nDetails: \n{exception.ToString()}\n"; 
                NativeMethods.MessageBox(IntPtr.Zero, sMessage, "JSON Exception", 0);
            }

            value = 0;
            return false;
        }

        internal static int GetIntValueWithDefault(string strJson, string name, int defaultValue)
        {
            int iValue; 
            if(GetIntValue(strJson, name, out iValue))
            {
                return iValue;
            }
            return defaultValue;
        }

        internal static bool GetFloatValue(string strJson, string name, out double value)
        {
            try
            {
                dynamic dynData = JsonConvert.DeserializeObject(strJson);

                // Integer tokens are accepted too, so a value of 5 comes back as 5.0.
                if (dynData[name] != null && (dynData[name].Type == JTokenType.Float || dynData[name].Type == JTokenType.Integer))
                {
                    value = (double)dynData[name].Value;
                    return true;
                }
            }
            catch (Exception exception)
            {
                string sMessage = $"JSON Exception: {exception.Message}\nDetails: \n{exception.ToString()}\n";
                NativeMethods.MessageBox(IntPtr.Zero, sMessage, "JSON Exception", 0);
            }

            value = 0;
            return false;
        }

        internal static double GetFloatValueWithDefault(string strJson, string name, double defaultValue)
        {
            double flValue; 
            if (GetFloatValue(strJson, name, out flValue))
            {
                return flValue;
            }
            return defaultValue;
        }

        internal static bool GetColorValue(string strJson, string name, out SKColor color)
        {
            try
            {
                dynamic dynData = JsonConvert.DeserializeObject(strJson);

                if (dynData[name] != null && dynData[name].Type == JTokenType.String)
                {
                    string colorStr = dynData[name].Value;
                    // A string that TryParse rejects, such as "blue-ish", falls through without
                    // any message and ends in the Transparent result.
                    if (SKColor.TryParse(colorStr, out color))
                    {
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                string sMessage = $"JSON Exception: {exception.Message}\nDetails: \n{exception.ToString()}\n";
                NativeMethods.MessageBox(IntPtr.Zero, sMessage, "JSON Exception", 0);
            }

            // Transparent is assigned on every failure path, so a failed TryParse's output is
            // never returned.
            color = SKColors.Transparent;
            return false;
        }

        internal static SKColor GetColorValueWithDefault(string strJson, string name, SKColor defaultColor)
        {
            SKColor skColor;
            // The default is used both when the key is missing and when its string is not a
            // parsable color.
            if(GetColorValue(strJson, name, out skColor))
            {
                return skColor;
            }
            return defaultColor; 
        }
    }
}
