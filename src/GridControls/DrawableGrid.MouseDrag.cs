/*
 * Handles a mouse event on the grid. It records the pointer position and asks
 * NIKILNCEEDKDBOPBJCOCNNFHGMPBCBOOFFKL for a hit cell and two scroll flags. If a flagged scroll
 * changed the value from BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC or
 * FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA, it raises a scroll event and stops. Otherwise it stores
 * two adjusted offsets, and it enables CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI only when the last
 * entry of KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI changed.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace GridControls
{
    partial class DrawableGrid : Drawable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void IPGHNJBJFFKDLMNLFOGCOMIBINDIJNMAEMKB(MouseEventArgs a)
        {
            // Both values are read before the hit test, so the checks after it can tell whether
            // that call moved them.
            int altePositionX = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
            int altePositionY = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            // The hit test and the offset lookup below read these fields, not the event arguments.
            NNHNDIKCLFKPCHLHNCEKAALLKCOFKNJFMILH = a.Y;
            AMLPJAMILHDEDHCMCOLMFEJIMEKJDDIBINBC = a.X;

            int trefferZeile = -1;
            int trefferSpalte = -1;

            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null)
            {
                return;
            }

            int anzahl = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
            if (anzahl == 0)
            {
                return;
            }
            // A lone entry with both Links and Oben at -1 ends the method; if only one of them is
            // -1, it goes on.
            if (anzahl == 1)
            {
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links == -1)
                {
                    if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == -1)
                    {
                        return;
                    }
                }
            }

            GDXZeilenUndSpaltenMarkierungsStruct vorher = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[anzahl - 1];
            // Kept as a separate four-field snapshot, so the later comparison can detect a change
            // made by the calls in between.
            vorher = new GDXZeilenUndSpaltenMarkierungsStruct(vorher.Oben, vorher.Links, vorher.Unten, vorher.Rechts);

            bool vertikalScrollen = false;
            bool horizontalScrollen = false;
            NIKILNCEEDKDBOPBJCOCNNFHGMPBCBOOFFKL(NNHNDIKCLFKPCHLHNCEKAALLKCOFKNJFMILH, AMLPJAMILHDEDHCMCOLMFEJIMEKJDDIBINBC, ref trefferZeile, ref trefferSpalte, ref vertikalScrollen, ref horizontalScrollen);

            // When both flags are set and X moved, only the horizontal event is raised, because
            // the method returns before the vertical check.
            if (horizontalScrollen)
            {
                if (altePositionX != BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC())
                {
                    AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA(this, new ScrollEventArgs(new Eto.Drawing.Point(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), 0)));
                    return;
                }
            }

            if (vertikalScrollen)
            {
                if (altePositionY != FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA())
                {
                    LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(this, new ScrollEventArgs(new Eto.Drawing.Point(0, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA())));
                    return;
                }
            }

            int versatzX;
            int versatzY;
            LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(AMLPJAMILHDEDHCMCOLMFEJIMEKJDDIBINBC, NNHNDIKCLFKPCHLHNCEKAALLKCOFKNJFMILH, out versatzX, out versatzY);
            // Example: a value of 40, versatzX 15 and IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE 5 give
            // 50.
            PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + versatzX - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + versatzY - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;

            GDXZeilenUndSpaltenMarkierungsStruct aktuell = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[anzahl - 1];
            // The early return needs all four edges to match; a change in any one of them reaches
            // the Enabled assignment.
            if (aktuell.Oben == vorher.Oben)
            {
                if (aktuell.Links == vorher.Links)
                {
                    if (aktuell.Unten == vorher.Unten)
                    {
                        if (aktuell.Rechts == vorher.Rechts)
                        {
                            return;
                        }
                    }
                }
            }
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }
    }
}
