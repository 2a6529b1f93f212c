/*
 * Chooses rounded axis limits and a tick count for a chart value range that always includes zero.
 * JFAPJBCJEIEGAJLPOHDADLFHNKCGNCAHDBEH clamps the stored upper and lower values so zero lies
 * between them. It splits each end into a decimal mantissa and exponent with
 * SplitMantissaExponent. It then passes the end with the larger exponent to
 * ComputeScaleFromDominant, or both ends to ComputeScaleFromBoth when the exponents match. Those
 * methods write the rounded limits back into the shared fields through ref parameters, return the
 * tick count, and store the final exponent, or 4 for infinite limits, in
 * CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN.
 */
namespace ChartViews
{
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using GaldalorManager;

    internal partial class ChartView : IDisposable
    {
        /// <summary>
        /// Rounds the dominant end outward to a step of 1, 2 or 5 and sizes the other end from it.
        /// Ticks are counted from the dominant limit through zero to the other limit; limit and
        /// otherLimit arrive holding the raw values and leave holding the rounded ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeScaleFromDominant(float mantissa, float otherMantissa, int exponent, int otherExponent, out int tickCount, ref double limit, ref double otherLimit)
        {
            int step = 1, units = 0, offset = 0;
            bool adjusted = false, shifted = false;
            tickCount = 0;

            // A mantissa below 3 moves down a decade so small leading digits still give several
            // ticks; for example 1.8 with exponent 2 becomes 18 with exponent 1.
            if (MathBase.Abs(mantissa) < 3f)
            {
                mantissa *= 10f;
                exponent--;
            }

            if (MathBase.Abs(mantissa) < 10f)
            {
                // Rounds one unit away from zero: mantissa 4.2 with exponent 2 gives 5 * 100 =
                // 500, and -4.2 gives -500.
                limit = ((int)mantissa + (mantissa > 0f ? 1 : -1)) * Math.Pow(10d, exponent);
                // From 9 up the limit is already 10 units, so the scale moves to the next decade
                // in tenths, which is why a shifted range later gets 11 ticks.
                if (mantissa >= 9f)
                {
                    mantissa /= 10f;
                    exponent++;
                    shifted = true;
                }
            }
            else
            {
                // Mantissas from 10 to 20 use steps of 2 and larger ones use steps of 5; the
                // helper returns rounded units, an offset and an adjusted flag, which later decide
                // the limit, the tick count and the other end's exponent.
                step = MathBase.Abs(mantissa) < 20f ? 2 : 5;
                GLKIJFNGKMJOICALNHJKAMELBDKJLJAOLIEE(mantissa, step, ref units, ref offset, ref adjusted);
                limit = (offset + Math.Sign(mantissa) * Math.Abs(units)) * Math.Pow(10d, exponent);
            }

            // An infinite limit skips all rounding: the other end becomes the opposite infinity
            // and a fixed 3 ticks are used.
            if (double.IsInfinity(limit))
            {
                otherLimit = limit > 0d ? double.NegativeInfinity : double.PositiveInfinity;
                CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN = 4;
                tickCount = 3;
                return;
            }

            if (limit != 0d)
            {
                JDBJEDDPLGAJPKNIOHMCEMMGDDNPODDDOFMJ(exponent, adjusted, ref limit);
            }

            // A limit that comes out as zero falls back to the range -1 to 1 with exponent 0.
            if (limit == 0d)
            {
                limit = 1d;
                tickCount = 2;
                otherLimit = -1d;
                exponent = 0;
            }
            else if (shifted)
            {
                tickCount = 11;
            }
            else if (MathBase.Abs(mantissa) < 10f)
            {
                // Counts ticks from zero to the limit: 4.2 gives floor 4 plus 1, so 5 units and 6
                // ticks, while -4.2 gives floor -5, also 6 ticks.
                tickCount = MathBase.Abs((int)(mantissa > 0f ? Math.Floor(mantissa) + 1d : Math.Floor(mantissa))) + 1;
            }
            else
            {
                tickCount = (MathBase.Abs(offset) + MathBase.Abs(units)) / step + 1;
            }

            // The other end is sized from its own digits only when it is nonzero and at most one
            // decade below the dominant end; a zero end has exponent -999 and so takes the else
            // branch.
            if (otherMantissa != 0f && otherExponent > exponent - 1)
            {
                units = (int)otherMantissa % 10;
                if (units != 0)
                {
                    // Rounds the other end's leading digit away from zero to a multiple of step,
                    // e.g. -3 with step 1 becomes -4; the ticks below zero are then added.
                    units = (units / step + (otherMantissa > 0f ? 1 : -1)) * step;
                }
                otherLimit = units * Math.Pow(10d, exponent - (adjusted ? 0 : exponent == otherExponent ? 0 : 1));
                tickCount = tickCount + MathBase.Abs(units / step);
            }
            else
            {
                // Otherwise the other end sits one step past zero opposite the dominant limit,
                // which adds one tick; limit 500 with step 1 gives otherLimit -100.
                otherLimit = -Math.Sign(mantissa) * Math.Abs(step) * Math.Pow(10d, exponent - (shifted ? 1 : 0));
                if (Math.Sign(mantissa) <= 0)
                {
                    GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN = tickCount;
                }
                else
                {
                    GHKEFPDHDAMOKDGNBFNIMALEBCPABKJHPKJN = 1;
                }
                tickCount = tickCount + 1;
            }

            // Stores the exponent after any decade shifts, so it matches the scale the limits were
            // rounded on.
            CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN = exponent;
        }

        /// <summary>
        /// Handles equal exponents by rounding each end outward on the shared exponent and counting
        /// ticks on both sides of zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeScaleFromBoth(float maxMantissa, float minMantissa, int exponent, out int tickCount, ref double maxLimit, ref double minLimit)
        {
            int step = 1, maxUnits = 0, maxOffset = 0, minUnits = 0, minOffset = 0;
            bool maxAdjusted = false, minAdjusted = false;

            // An infinite stored upper value returns 3 ticks and leaves both limits unchanged.
            if (double.IsInfinity(BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK))
            {
                tickCount = 3;
                return;
            }

            // Both ends move down a decade only when both mantissas are below 3, so the shared
            // exponent stays valid for each.
            if (MathBase.Abs(maxMantissa) < 3f && MathBase.Abs(minMantissa) < 3f)
            {
                maxMantissa *= 10f;
                minMantissa *= 10f;
                exponent--;
            }

            if (MathBase.Abs(maxMantissa) < 5f && MathBase.Abs(minMantissa) < 5f)
            {
                // Mantissas 4.1 and -2.0 with exponent 2 give maxLimit 500 and minLimit -300.
                maxLimit = ((int)maxMantissa + 1) * Math.Pow(10d, exponent);
                minLimit = ((int)minMantissa - 1) * Math.Pow(10d, exponent);
            }
            else
            {
                // Step 2 applies only while both mantissas are below 10; either one reaching 10
                // switches to 5.
                step = MathBase.Abs(maxMantissa) < 10f && MathBase.Abs(minMantissa) < 10f ? 2 : 5;
                GLKIJFNGKMJOICALNHJKAMELBDKJLJAOLIEE(maxMantissa, step, ref maxUnits, ref maxOffset, ref maxAdjusted);
                GLKIJFNGKMJOICALNHJKAMELBDKJLJAOLIEE(minMantissa, step, ref minUnits, ref minOffset, ref minAdjusted);
                maxLimit = (maxOffset + maxUnits) * Math.Pow(10d, exponent);
                minLimit = (minOffset + minUnits) * Math.Pow(10d, exponent);
            }

            if (double.IsInfinity(maxLimit) || double.IsInfinity(minLimit))
            {
                minLimit = double.NegativeInfinity;
                maxLimit = double.PositiveInfinity;
                CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN = 4;
                tickCount = 3;
                return;
            }

            // Only nonzero limits go through JDBJEDDPLGAJPKNIOHMCEMMGDDNPODDDOFMJ; a zero end
            // stays exactly at zero.
            if (maxLimit != 0d)
            {
                JDBJEDDPLGAJPKNIOHMCEMMGDDNPODDDOFMJ(exponent, maxAdjusted, ref maxLimit);
            }
            if (minLimit != 0d)
            {
                JDBJEDDPLGAJPKNIOHMCEMMGDDNPODDDOFMJ(exponent, minAdjusted, ref minLimit);
            }

            // Limits 500 and -300 with exponent 2 and step 1 give 5 + 1 + 3 = 9 ticks.
            if (MathBase.Abs(maxMantissa) < 10f && MathBase.Abs(minMantissa) < 10f)
            {
                // Ticks are the steps above zero, plus zero itself, plus the steps below it.
                tickCount = MathBase.Abs((int)(maxLimit / Math.Pow(10d, exponent))) / step + 1 + MathBase.Abs((int)(minLimit / Math.Pow(10d, exponent))) / step;
            }
            else
            {
                // Here the count uses the rounded units and offsets directly instead of dividing
                // the limits back down.
                tickCount = MathBase.Abs(maxOffset + maxUnits) / step + 1 + MathBase.Abs(minOffset + minUnits) / step;
            }

            CJKDGLPPFOMPIKMAAGJFBPJDKBLGFDJONIHN = exponent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SplitMantissaExponent(double value, ref float mantissa, ref int exponent)
        {
            // The invariant "E" format gives one digit before the point and a signed exponent, so
            // 1234.56 becomes "1.234560E+003", exponent 3 and mantissa 1.23456.
            string text = string.Format(CultureInfo.InvariantCulture, "{0:E}", value);
            exponent = int.Parse(text.Substring(text.IndexOf("E") + 1));
            mantissa = float.Parse(text.Substring(0, text.IndexOf("E")), CultureInfo.InvariantCulture);
            // A mantissa of 10 or more is divided by ten raised to the number of characters before
            // the E, less 2, or less 3 when a minus sign leads.
            if (MathBase.Abs(mantissa) >= 10f)
            {
                mantissa = mantissa / (float)Math.Pow(10d, text.IndexOf("E") - (mantissa > 0f ? 2 : 3));
            }
            // A zero value gets exponent -999 so it always loses the exponent comparison in
            // JFAPJBCJEIEGAJLPOHDADLFHNKCGNCAHDBEH and the other end dominates.
            if (mantissa == 0f)
            {
                exponent = -999;
            }
        }

        /// <summary>
        /// Clamps the upper value to at least 0 and the lower to at most 0, then picks the scaling
        /// method by exponent; resultExponent just returns the exponent argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JFAPJBCJEIEGAJLPOHDADLFHNKCGNCAHDBEH(int exponent, out int tickCount, out int resultExponent)
        {
            int maxExponent = 0, minExponent = 0;
            float maxMantissa = 0f, minMantissa = 0f;

            // A range of 20 to 80 becomes 0 to 80, so zero is always on the axis.
            IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK = PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH < 0d ? PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH : 0d;
            BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK = HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO > 0d ? HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO : 0d;

            // Infinite ends bypass SplitMantissaExponent and get mantissa 1 or -1 with exponent
            // 308, above any finite double's decimal exponent, so they dominate.
            if (double.IsInfinity(BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK) && BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK > 0d)
            {
                maxExponent = 308;
                maxMantissa = 1f;
            }
            else
            {
                SplitMantissaExponent(BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK, ref maxMantissa, ref maxExponent);
            }

            if (double.IsInfinity(IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK) && IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK < 0d)
            {
                minExponent = 308;
                minMantissa = -1f;
            }
            else
            {
                SplitMantissaExponent(IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK, ref minMantissa, ref minExponent);
            }

            tickCount = 0;
            resultExponent = exponent;

            // The larger exponent decides: an upper value of 8e3 and a lower value of -2e1 make
            // the upper end dominant.
            if (maxExponent > minExponent)
            {
                ComputeScaleFromDominant(maxMantissa, minMantissa, maxExponent, minExponent, out tickCount, ref BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK, ref IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK);
            }
            else if (maxExponent < minExponent)
            {
                ComputeScaleFromDominant(minMantissa, maxMantissa, minExponent, maxExponent, out tickCount, ref IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK, ref BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK);
            }
            else if (minMantissa != 0f || maxMantissa != 0f)
            {
                ComputeScaleFromBoth(maxMantissa, minMantissa, maxExponent, out tickCount, ref BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK, ref IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK);
            }
            else
            {
                BMLEIEPECNLLEMBJHPMHPFFBAFCLMFFGBNOK = 1d;
                tickCount = 3;
                IPFPHDNIFKGPPJHFPMNOCNFIKOCENOHCFNIK = -1d;
            }
        }
    }
}
