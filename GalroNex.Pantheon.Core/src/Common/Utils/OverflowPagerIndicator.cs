/*
 * Computes one scale per page indicator dot, so that only a short window of dots near the current
 * position is visible and the rest shrink to zero.
 */
using System;
using System.Linq;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public static class OverflowPagerIndicator
    {
        const int maxVisibleIndicators = 5;
        const float smallIndicatorsScale = 0f;
        const float mediumIndicatorsScale = 0.6f;
        private const float mediumIndicatorSmallerScale = 0.8f;
        private const float currentPositionIndicatorsScale = 1.2f;

        public static float[] UpdateOverflowState(int indicatorCount, int position)
        {
            // Empty or out-of-range input returns null rather than an array, so callers must
            // handle null.
            if (indicatorCount == 0) { return null; }
            if (position < 0 || position >= indicatorCount) { return null; }

            var indicators = new float[indicatorCount];
            indicators = indicators.Select(c => smallIndicatorsScale).ToArray();

            // The window of up to four dots at scale 0.8 starts so that the current dot sits
            // second from its end; with count 8 and position 5, startIndex is 2 and the window is
            // 2..5.
            var startIndex = Math.Max(0, position - maxVisibleIndicators + 2);
            for (var index = startIndex; index < startIndex + maxVisibleIndicators - 1 && index < indicatorCount; index++)
            {
                indicators[index] = mediumIndicatorSmallerScale;
            }

            if (!((startIndex + maxVisibleIndicators) < indicatorCount))
            {
                indicators[indicatorCount - 1] = mediumIndicatorSmallerScale;
            }

            if (!(indicatorCount < maxVisibleIndicators))
            {
                if (position < maxVisibleIndicators - 1)
                {
                    indicators[maxVisibleIndicators - 1] = mediumIndicatorsScale;
                }
                else
                {
                    if ((position + 1) == indicatorCount)
                    {
                        indicators[startIndex] = mediumIndicatorSmallerScale;
                        // This branch is reached only when position >= 4, so startIndex = position
                        // - 3 >= 1 and startIndex - 1 stays in range; with count 8 and position 7,
                        // the result is [0,0,0,0.6,0.8,0.8,0.8,1.2].
                        indicators[startIndex - 1] = mediumIndicatorsScale;
                    }
                    else
                    {
                        indicators[position + 1] = mediumIndicatorsScale;
                        indicators[startIndex] = mediumIndicatorsScale;
                    }
                }
            }

            indicators[position] = currentPositionIndicatorsScale;

            return indicators;
        }
    }
}
