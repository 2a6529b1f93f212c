/*
 * Provides two static helpers. Conversions passes key-event mapping calls unchanged to
 * Eto.GALDALORConversions, with the two flags by reference so changes the callee makes reach the
 * caller. CursorKlasse gives the mouse position as a whole-number Eto point, and a double-click
 * time in milliseconds that is read from AppKit once and then cached.
 */
namespace AlraVo
{
    public class Conversions
    {
        public static Eto.Forms.KeyEventRelEnum RelevanteKeysErmitteln(Eto.Forms.Keys a, ref bool b, ref bool c)
        {
            return Eto.GALDALORConversions.RelevanteKeysErmitteln(a, ref b, ref c);
        }

        public static Eto.Forms.KeyEventRelEnum MoveContentErmitteln(Eto.Forms.KeyEventRelEnum a)
        {
            return Eto.GALDALORConversions.MoveContentErmitteln(a);
        }

    }
}

namespace GmsManager
{
    public class CursorKlasse
    {
        public static Eto.Drawing.Point Position
        {
            get
            {
                Eto.Drawing.PointF point = Eto.Forms.Mouse.Position;
                Eto.Drawing.Point point2 = new Eto.Drawing.Point();
                // The casts truncate toward zero, so 12.7 becomes 12 and -3.5 becomes -3.
                point2.X = (int)point.X;
                point2.Y = (int)point.Y;
                return point2;
            }
        }

        /// <summary>
        /// Zero marks "not yet computed". Every computed value is either 600 or above 50, so once
        /// stored the cache is never zero again.
        /// </summary>
        private static int intDoubleClickTime = 0;

        public static int DoubleClickTime
        {
            get
            {
                if (intDoubleClickTime != 0)
                {
                    return intDoubleClickTime;
                }

                int A = 600;
                // The interval is converted from seconds to whole milliseconds before the test, so
                // any system value of 50 ms or less falls back to 600.
                if ((int)(AppKit.NSEvent.DoubleClickInterval * 1000) > 50)
                {
                    A = (int)(AppKit.NSEvent.DoubleClickInterval * 1000);
                }
                // Storing the value here means later reads return the cached number without
                // querying AppKit again.
                intDoubleClickTime = A;
                return A;
            }
        }
    }
}
