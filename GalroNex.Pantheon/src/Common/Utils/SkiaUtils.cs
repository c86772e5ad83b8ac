/*
 * Blends two Xamarin.Forms colors channel by channel into a SkiaSharp color.
 */
using System;
using SkiaSharp;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Utils
{
    public static class SkiaUtils
    {
        public static SKColor CalculateWeightedSKColor(Color from, Color to, double weightA, double weightB) {
            // Weights are applied as given and are not normalized. Xamarin channels are doubles
            // from 0 to 1.
            var newRed = from.R * weightA + to.R * weightB;
            var newGreen = from.G * weightA + to.G * weightB;
            var newBlue = from.B * weightA + to.B * weightB;
            var newAlpha = from.A * weightA + to.A * weightB;

            // Scales by 256, floors, and clamps to 0..255. For example, 0.5 gives 128, and 1.0
            // gives 256, which is clamped to 255.
            var r = (byte)Math.Max(0, Math.Min(255, (int)Math.Floor(newRed * 256)));
            var g = (byte)Math.Max(0, Math.Min(255, (int)Math.Floor(newGreen * 256)));
            var b = (byte)Math.Max(0, Math.Min(255, (int)Math.Floor(newBlue * 256)));
            var a = (byte)Math.Max(0, Math.Min(255, (int)Math.Floor(newAlpha * 256)));
            
            return new SKColor(r,g,b,a);
        }
    }
}
