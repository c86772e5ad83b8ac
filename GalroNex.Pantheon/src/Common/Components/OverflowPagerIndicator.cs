/*
 * Computes a scale factor for each dot of a pager indicator, showing at most five visible dots.
 * UpdateOverflowState checks its input and handles short rows itself. For longer rows it hands the
 * array to SetPositionStatesForOverflow, which fills a five-dot window around the selected
 * position.
 */
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public static class OverflowPagerIndicator
    {
        /// <summary>
        /// Five is the window width. The states are scale factors, and zero hides a dot.
        /// </summary>
        private const int MAX_INDICATORS = 5;
        private const float STATE_GONE = 0.0f;
        private const float STATE_SMALL = 0.6f;
        private const float STATE_NORMAL = 0.8f;
        private const float STATE_SELECTED = 1.2f;

        public static float[] UpdateOverflowState(int indicatorCount, int position)
        {
            if (indicatorCount == 0)
            {
                return new float[0];
            }
            // An out-of-range position returns an empty array instead of throwing.
            if (position < 0 || position >= indicatorCount)
            {
                return new float[0];
            }

            var result = new float[indicatorCount];
            result = result.Select(s => STATE_GONE).ToArray();

            if (indicatorCount <= MAX_INDICATORS)
            {
                for (var i = 0; i < indicatorCount; i++)
                {
                    result[i] = STATE_NORMAL;
                }

                result[position] = STATE_SELECTED;
            }
            else
            {
                SetPositionStatesForOverflow(indicatorCount, position, result);
            }
            return result;
        }

        private static void SetPositionStatesForOverflow(int indicatorCount, int position, float[] positionStates)
        {
            int i;
            // Near the start the window stays at indices 0 to 4, and index 4 is shrunk to hint at
            // more dots.
            if (position < 4)
            {
                for (i = 0; i < MAX_INDICATORS; i++)
                {
                    positionStates[i] = STATE_NORMAL;
                }
                positionStates[4] = STATE_SMALL;
                positionStates[position] = STATE_SELECTED;
            }
            else
            {
                // The window ends one past the selection, or at the selection when it is the last
                // dot. For 8 dots at position 5, the start is 2 and the end is 6, giving small,
                // normal, normal, selected, small.
                var indexStart = position - (position != indicatorCount - 1 ? 3 : 4);
                var indexEnd = indexStart + MAX_INDICATORS - 1;
                positionStates[indexStart] = STATE_SMALL;
                for (i = indexStart + 1; i <= Math.Min(indicatorCount - 1, position + 1); i++)
                {
                    positionStates[i] = STATE_NORMAL;
                }

                // The end dot stays normal only when it is the final dot.
                positionStates[indexEnd] = indicatorCount - 1 == indexEnd ? STATE_NORMAL : STATE_SMALL;
                positionStates[position] = STATE_SELECTED;
            }
        }
    }
}
