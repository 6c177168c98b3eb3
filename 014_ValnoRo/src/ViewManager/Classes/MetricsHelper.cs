/*
 * Converts a length between GraphicsUnit values through an intermediate value in 1/96 inch. The
 * first switch converts into that unit and the second converts out of it. World, Display and Pixel
 * are scaled by dpi as device units. The physical units (Point, Inch, Document, Millimeter) use
 * fixed factors and ignore dpi.
 */
using System.ComponentModel;
using System.Drawing;

namespace ValnoRo.ViewManager.Classes
{
    public class MetricsHelper
    {
        /// <summary>
        /// Converts a value from one GraphicsUnit to another, based on a specific DPI.
        /// </summary>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <param name="unitToConvert">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="dpi">The DPI.</param>
        /// <returns>The converted value.</returns>
        public static double ConvertValue(double valueToConvert, GraphicsUnit unitToConvert, GraphicsUnit targetUnit, double dpi = 96)
        {
            // intermediateValue is in 1/96 inch; for example, 12 points become 12 * 96 / 72 = 16.
            // A dpi of 0 does not throw: double division yields Infinity or NaN for the device
            // units.
            double intermediateValue;
            switch (unitToConvert)
            {
                // For device units at dpi 144, 24 pixels become 24 * 96 / 144 = 16.
                case GraphicsUnit.World:
                    // world == 96dpi
                    intermediateValue = valueToConvert * 96 / dpi;
                    break;
                case GraphicsUnit.Display:
                    // world == 96dpi
                    intermediateValue = valueToConvert * 96 / dpi;
                    break;
                case GraphicsUnit.Pixel:
                    // world == 96dpi
                    intermediateValue = valueToConvert * 96 / dpi;
                    break;
                case GraphicsUnit.Point:
                    // GraphicsUnit.Point == 1/72 inch => 96/72 = 1.333
                    intermediateValue = valueToConvert * 96 / 72;
                    break;
                case GraphicsUnit.Inch:
                    // GraphicsUnit.Inch == 1 inch => 96/1 = 96
                    intermediateValue = valueToConvert * 96;
                    break;
                case GraphicsUnit.Document:
                    // GraphicsUnit.Document == 1/300 inch => 96/300 = 0.32
                    intermediateValue = valueToConvert * 96 / 300;
                    break;
                case GraphicsUnit.Millimeter:
                    // GraphicsUnit.Millimeter == 1/25.4 inch => 96/25.4 = 3.78
                    intermediateValue = valueToConvert * 96 / 25.4;
                    break;
                // GraphicsUnit has only the seven listed members, so this branch is reached only
                // by out-of-range values cast to the enum.
                default:
                    throw new InvalidEnumArgumentException("Invalid unitToConvert");
            }

            // Applies the inverse factor for the target unit. Traced: 12 points to pixels at dpi
            // 144 gives 16 * 144 / 96 = 24. 10 millimetres to inches gives 10 * 96 / 25.4 ≈ 37.8,
            // then / 96 ≈ 0.394.
            double targetValue;
            switch (targetUnit)
            {
                // Converting between device units at one dpi returns the input, because the two
                // dpi factors cancel.
                case GraphicsUnit.World:
                    targetValue = intermediateValue * dpi / 96;
                    break;
                case GraphicsUnit.Display:
                    // world == 96dpi
                    targetValue = intermediateValue * dpi / 96;
                    break;
                case GraphicsUnit.Pixel:
                    // world == 96dpi
                    targetValue = intermediateValue * dpi / 96;
                    break;
                case GraphicsUnit.Point:
                    targetValue = intermediateValue * 72 / 96;
                    break;
                case GraphicsUnit.Inch:
                    targetValue = intermediateValue / 96;
                    break;
                case GraphicsUnit.Document:
                    targetValue = intermediateValue * 300 / 96;
                    break;
                case GraphicsUnit.Millimeter:
                    targetValue = intermediateValue * 25.4 / 96;
                    break;
                default:
                    throw new InvalidEnumArgumentException("Invalid targetUnit");
            }

            return targetValue;
        }

    }
}
