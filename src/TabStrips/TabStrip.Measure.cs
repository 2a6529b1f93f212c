/*
 * Measures a tab caption's pixel width and stores it in DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE and
 * BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI. MeasureText uses a Graphics the caller passes in. Prepare
 * makes its own Graphics on a temporary bitmap. For tab control types listed in
 * GmsManager.Base.TabControlMitKreuzHash, Prepare adds extra widths and, when asked, shortens the
 * caption with a middle ellipsis until it is narrower than LKGGNMKIMAPCKDIDAABPGCHOMKNPHIBBKNJI.
 * KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG passes its string to Prepare as both of the first two
 * arguments.
 */
using System;
using System.Linq;
using System.Security;
using System.Xml.Serialization;
using System.Management;
using System.Security.Cryptography;
using Eto.Forms;
using Eto.Drawing;

namespace TabStrips
{
    internal partial class TabStrip

    {
        internal partial class StripTab
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void MeasureText(Graphics a)

            {

                SizeF b = a.MeasureString(KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB);

                // The measured width is cut to an int, then EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO
                // is added once per side; for example, 57.8 with a value of 4 gives 65.
                BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI = (int)b.Width + EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO * 2;

                DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE = BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(string a, bool b)

            {
                Prepare(a, a, b);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void Prepare(string a, string b, bool c)

            {
                // The bitmap is only a surface to measure on: it is
                // LKGGNMKIMAPCKDIDAABPGCHOMKNPHIBBKNJI wide and 40 high, and the Graphics is
                // disposed when the using block ends.
                using (Graphics d = new Graphics(new
                    Bitmap(LKGGNMKIMAPCKDIDAABPGCHOMKNPHIBBKNJI, 40, PixelFormat.Format24bppRgb)))
                {
                    // Nothing in this method sets Enabled back to true.
                    OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = false;
                    KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = a;
                    // e keeps the full caption, so each shortening pass is built from the original
                    // text and not from an already shortened one.
                    string e = KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN;

                    if (GmsManager.Base.TabControlMitKreuzHash.Contains(OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.
                        NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG()))
                    {
                        // Only types other than MitKreuzNormal set
                        // GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC; this is the only use of b.
                        if (OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() != GmsManager.TabControlTyp.
                            MitKreuzNormal)
                            GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = AppShell.PathTools.
                                EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.
                                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, b);

                        // h is how many characters are kept from each end of the caption, starting
                        // at half its length.
                        int h = e.Length / 2;
                        while (true)
                        {
                            SizeF m = d.MeasureString(KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB);
                            // The bracketed term adds padding on both sides plus
                            // OJIBOHFEDAAAHCEBKAAKOGPGDDHKFMPJMDHB, but only when the type is not
                            // MitKreuzNormal.
                            DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE = (int)m.Width + EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO + 
                                (OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() != GmsManager.
                                TabControlTyp.MitKreuzNormal ? 
                                    EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO * 2 + OJIBOHFEDAAAHCEBKAAKOGPGDDHKFMPJMDHB
                                    : 0) + 
                                LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP + DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG * 3 + 
                                FNFBEFFCHEFEPMIBJNFCLOAHMDBFCIGKCFGD;

                            // When c is false the loop runs once, so the full caption is measured
                            // and never shortened.
                            if (!c || DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE < LKGGNMKIMAPCKDIDAABPGCHOMKNPHIBBKNJI) break;

                            h--;
                            // For example, with e = "ABCDEFGH", the first pass measures the full
                            // text; if it is too wide, h drops from 4 to 3 and the caption becomes
                            // "ABC...FGH".
                            KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = e.Substring(0, h) + "..." + e.Substring(e.Length 
                                - h, h);
                        }
                    }
                    else
                    {
                        // Types not in the set skip both shortening and the extra widths.
                        SizeF g = d.MeasureString(KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB);
                        DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE = (int)g.Width + EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO * 2;
                    }

                    // Both width fields end up with the same value.
                    BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI = DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StripTab() {}internal static bool IsTrue(){return true;}internal static bool IsFalse(){return false;}
        }

        internal delegate void PrepareEventHandler(object source, EventArgs e);

        internal class PrepareEventArgs : EventArgs {internal static bool IsTrue(){return true;}internal static bool IsFalse(){return false;}}
    }
}
