/*
 * A TextBox whose position, size and visibility are forwarded to a separate form, frm, that is
 * shown inside the MainForm Dialog. Positions are mapped through a control on an entry looked up
 * by index, converted to screen coordinates, then shifted back by Dialog's screen origin when
 * GmsManager.Base.FileSystem equals its default. Showing and hiding frm keep a collection on
 * Dialog in step. Dialog, frm and index must be set before any position setter or the visibility
 * method is used.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using AppShell;

namespace VALDAREN
{
    class CellValueTextBox : TextBox
    {
        internal MainForm Dialog;
        internal Form frm;
        internal string index;

        /// <summary>
        /// The entry's flag picks which of its two controls maps the point. For example, if that
        /// control maps (10,5) to screen (310,205) and Dialog's origin is (100,50), frm lands at
        /// left 210 and top 154, one pixel higher than the plain difference.
        /// </summary>
        internal void SetPosition(Point location)
        {
            var entry = Dialog.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP
                .JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[index];
            PointF screen = entry.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM
                ? entry.NIEGEGEEIMACNOGAELBJBFGMDHFCECKKFLKN.PointToScreen(location)
                : entry.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PointToScreen(location);
            Point offset = GmsManager.Base.FileSystem == default
                ? (Point)Dialog.PointToScreen(new Point(0, 0))
                : default(Point);
            int left = (int)screen.X - offset.X;
            int top = (int)screen.Y - offset.Y - 1;
            frm.Left = left;
            frm.Top = top;
        }

        internal Eto.Drawing.Point Location
        {
            get
            {
                return frm.Location;
            }
            set
            {
                frm.Location = value;
            }
        }

        internal int Left
        {
            get
            {
                return frm.Left;
            }
            set
            {
                // Only the X result is used; the current Top just fills the Y of the point being
                // mapped.
                var entry = Dialog.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                    .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP
                    .JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[index];
                PointF screen = entry.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM
                    ? entry.NIEGEGEEIMACNOGAELBJBFGMDHFCECKKFLKN.PointToScreen(new Point(value, Top))
                    : entry.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PointToScreen(new Point(value, Top));
                int offsetX = GmsManager.Base.FileSystem == default
                    ? (int)Dialog.PointToScreen(default(Point)).X
                    : 0;
                // No one-pixel shift here, unlike the vertical setters.
                frm.Left = (int)screen.X - offsetX;
            }
        }

        internal int Top
        {
            get
            {
                return frm.Top;
            }
            set
            {
                // Mirrors the Left setter with the current Left as X, keeping the same one-pixel
                // upward shift as SetPosition.
                var entry = Dialog.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                    .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP
                    .JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[index];
                PointF screen = entry.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM
                    ? entry.NIEGEGEEIMACNOGAELBJBFGMDHFCECKKFLKN.PointToScreen(new Point(Left, value))
                    : entry.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PointToScreen(new Point(Left, value));
                int offsetY = GmsManager.Base.FileSystem == default
                    ? (int)Dialog.PointToScreen(default(Point)).Y
                    : 0;
                frm.Top = (int)screen.Y - offsetY - 1;
            }
        }

        internal void SetWidth(int a)
        {
            // Zero or negative widths become 1.
            frm.Width = MathBase.Max(a, 1);
        }

        internal int GetWidth()
        {
            return frm.Width;
        }

        internal void SetHeight(int a)
        {
            // Adds two pixels and clamps to 1, so a = 20 gives 22 and a = -5 gives 1.
            frm.Height = MathBase.Max(a + 2, 1);
        }

        internal int GetHeight()
        {
            return frm.Height;
        }

        internal Eto.Drawing.Size Size
        {
            get
            {
                return frm.Size;
            }
            set
            {
                // Applies the same clamping and two-pixel height padding as SetWidth and
                // SetHeight.
                frm.Size = new Eto
                    .Drawing
                    .Size(MathBase.Max(value.Width, 1),
                        MathBase.Max(value.Height + 2, 1));
            }
        }

        /// <summary>
        /// True shows frm only if it is hidden, so repeated calls add it to Dialog's collection
        /// just once; false closes and removes it only if visible. The TextBox's own Visible is set
        /// to a in every case.
        /// </summary>
        internal void DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(bool a)
        {
            if (a)
            {
                if (!frm.Visible)
                {
                    frm.ShowInsideForm(Dialog);
                    frm.BringToFront();
                    _ = Dialog.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                        .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP
                        .JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[index]
                        .AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                    Dialog.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Add(frm);
                    Dialog.IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP = frm;
                }
            }
            else if (frm.Visible)
            {
                frm.Close();
                Dialog.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(frm);
            }
            base.Visible = a;
        }

        /// <summary>
        /// Reports frm's visibility, which can differ from the TextBox's own Visible.
        /// </summary>
        internal bool GetVisible()
        {
            return frm.Visible;
        }
    }
}
