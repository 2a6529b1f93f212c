/*
 * Hand-written numeric helpers built from comparisons and integer casts rather than library calls,
 * all static, stateless and marked NoInlining so the JIT keeps each as a real call. Modulus is the
 * only one that depends on another, calling Round.
 */
namespace GmsManager
{
    using System.Runtime.CompilerServices;

    public class MathBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float BogenMaßAusWinkelBerechnen(float a)
        {
            // Multiplies in double precision, then narrows to float; 180 gives about 3.14159.
            return ((float) ((a * 3.1415926535897931) / 180.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Ceiling(double a)
        {
            // The cast truncates toward zero, so for negatives it already is the ceiling: -1.5
            // becomes -1 and is kept, while 2.3 becomes 2 and steps up to 3.
            int num = (int) a;
            if ((a > num))
            {
                return (num + 1);
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Max(double a, double b)
        {
            if (!(a > b))
            {
                return b;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Max(int a, int b)
        {
            if ((a <= b))
            {
                return b;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Max(float a, float b)
        {
            if (!(a > b))
            {
                return b;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Min(int a, int b)
        {
            if ((a >= b))
            {
                return b;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Min(float a, float b)
        {
            if (!(a < b))
            {
                return b;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Min(double a, double b)
        {
            if (!(a < b))
            {
                return b;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Round(double a)
        {
            int num = (int) a;
            // Truncation moves negative fractions up, so stepping down one gives the floor: -2.5
            // truncates to -2, then becomes -3.
            if ((a < num))
            {
                num--;
            }
            // Only a fraction strictly above one half rounds up, so halves round down: 2.5 gives
            // 2, -2.5 gives -3, 2.7 gives 3.
            if (!((a - num) > 0.5))
            {
                return num;
            }
            return (num + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Abs(int a)
        {
            if ((a <= 0))
            {
                return -a;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Abs(float a)
        {
            if (!(a > 0f))
            {
                return -a;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Abs(double a)
        {
            if (!(a > 0.0))
            {
                return -a;
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Modulus(int a, int b)
        {
            // b / a is integer division, so Round gets a whole number back unchanged and the
            // result is b minus a times the truncated quotient: a = 3, b = 10 gives 1. An a of
            // zero throws DivideByZeroException.
            return (b - (a * Round((double) (b / a))));
        }
    }
}
