/*
 * Converts values for ReactiveUI bindings whose target is an Android colour. GetAffinityForObjects
 * claims only the System.Drawing.Color to Android colour and string to Android colour pairs.
 * TryConvert then converts by the runtime type of the value.
 */
using System;
using Dradetix.Droid.Extensions;
using ReactiveUI;

namespace HouseProject.Droid.Converter
{
    /// <summary>
    /// Lets bindings set an Android colour from a System.Drawing colour or a "#rrggbb" string.
    /// </summary>
    public class ColorConverter : IBindingTypeConverter
    {
        public int GetAffinityForObjects(Type fromType, Type toType)
        {
            // A score of 100 makes this converter win for these two source types, and 0 tells
            // ReactiveUI to use another converter for every other pair.
            if (toType == typeof(Android.Graphics.Color) &&
                (fromType == typeof(System.Drawing.Color) || fromType == typeof(string)))
            {
                return 100;
            }

            return 0;
        }

        public bool TryConvert(object from, Type toType, object conversionHint, out object result)
        {
            switch (from)
            {
                case System.Drawing.Color color:
                    result = color.ToAndroidColor();
                    return true;
                case string text:
                    // The string is handed to Android's colour parser as is, for example "#ff0000"
                    // gives red.
                    result = Android.Graphics.Color.ParseColor(text);
                    return true;
            }

            // Any other source type, null included, reports failure with a null result.
            result = null;
            return false;
        }
    }
}
