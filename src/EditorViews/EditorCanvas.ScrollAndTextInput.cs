/*
 * Handles timed, scroll and text-input events for an editor drawable. Each handler does nothing
 * when MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() returns null, and logs any exception under its own
 * error code instead of rethrowing. The two counting handlers share
 * NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC and KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK: the first resets
 * both along with its own state, while the second resets only those two and one flag. The
 * horizontal and vertical scroll handlers pass the new position on and then enable
 * PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG. Typed text goes to the same object first, may then be
 * queued as a key-press event, and finally reaches the base handler.
 */
using System;
using Eto.Drawing;
using Eto.Forms;
using EditorViews;

namespace EditorViews
{
    internal partial class EditorCanvas
        : Drawable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NCDPFPPFFOJNIMAEBANOIOGFKPCMEOPGHDEO(object sender, System.EventArgs args)
        {
            try
            {
				if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;


                // The counter rises by one per call, so the block below runs on the third call
                // after a reset (for example 2 becomes 3). It runs once every three calls for as
                // long as these events keep arriving.
                this.LGHOGHCKDMELHFJIEAJLDAEFJIOBGOADGPFP++;
                if (this.LGHOGHCKDMELHFJIEAJLDAEFJIOBGOADGPFP >= 3)
                {
                    this.OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC = false;
                    this.JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC = false;

                    this.LGHOGHCKDMELHFJIEAJLDAEFJIOBGOADGPFP = 0;
                    this.DGBDLDMLBGHAKPBIFKKLLFJIAOHDOOECNDJO.Enabled = false;
                    // The other handler's counter is cleared here too, so its own three-call count
                    // starts again whenever this block runs.
                    this.NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC = 0;
                    this.KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK.Enabled = false;
                }
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 14901", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CDKLAGFCPEHONBCLAOMFPPJPHPPPCMLKIHPE(object sender, System.EventArgs args)
        {
            try
            {
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;

                // On reaching three, only its own flag, its counter and
                // KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK change.
                // OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC and DGBDLDMLBGHAKPBIFKKLLFJIAOHDOOECNDJO
                // are left as they are.
                this.NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC++;

                if (this.NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC >=3)
                {
                    this.JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC = false;
                    this.NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC = 0;
                    this.KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK.Enabled = false;
                }
                
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 14902", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MOJAEFEBLMGDEEGICDHJFLHJGDPGODKGEPHC(object sender, System.EventArgs args)
        {
            try
            {
                this.MFOPNADBCDCKNPPNNLJNNLEIPLILCPOMJKAJ();
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 15101", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void GNFJCICFNONFGEPEHIHMCIHFABCJIAKOIJME(object sender, System.EventArgs args)
        {
            try
            {
                // Delegates to the private handler, which catches its own exceptions. A failure
                // there is therefore logged as 15101, and 15103 covers only errors raised outside
                // it.
                this.MOJAEFEBLMGDEEGICDHJFLHJGDPGODKGEPHC(this, null);
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 15103", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PPKIHGEBCFMHIAGICGPBLCIOGKAIPBPFMIMM(object sender, ScrollEventArgs args)
        {
            try
            {
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;
                // The current vertical value is passed by reference together with the new
                // horizontal position, so the callee may change vnew. The changed value is not
                // read again here.
                int vnew = this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;



                this.LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(args.ScrollPosition.X, ref vnew, true);
                this.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 15102", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DNGAHKIFAFBNKKDHFIKOFDCOGOCBEEGCIECG(object sender, Eto.Forms.ScrollEventArgs args)
        {

            try
            {
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;

                // An event whose Y already equals the stored value returns before the enable step,
                // so a repeated position has no effect at all.
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM == args.ScrollPosition.Y) return;

                // The new Y is applied only while this flag is set, but the enable step below runs
                // either way.
                if (this.LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB)
                {
                    this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(args.ScrollPosition.Y);
                }
                this.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 15104", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnTextInput(TextInputEventArgs args)
        {
            try
            {
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
                {
                    return;
                }

                // Visibility is sampled before the input is forwarded, because the forwarding call
                // may change it. Comparing the before and after states detects the character that
                // hid the nested object.
                bool popupWasVisible = this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null
                    && this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE != null
                    && this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible;

                this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().MBGKEDAKANIMBKCEHIDMOOFHPACHHEBHMNEG(args);

                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null)
                {

                    // When this flag is set the method returns here, which skips both the
                    // key-press event and base.OnTextInput.
                    if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF)
                    {
                        return;
                    }

                    if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE != null)
                    {
                        bool skipKey = false;
                        // For example, if the object was visible before, is hidden afterwards, and
                        // the typed character is ' or ", that character is not queued. Any other
                        // character, or input without that visibility change, is queued.
                        if (popupWasVisible && this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible == false)
                        {
                            if (args.KeyChar == '\'')
                            {
                                skipKey = true;
                            }
                            if (args.KeyChar == '\"')
                            {
                                skipKey = true;
                            }
                        }

                        if (!skipKey)
                        {
                            this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(new GmsManager.EventPositionUndKeyOderChar(GmsManager.EventType.KeyPress, args));
                        }
                    }

                }

                // This line is reached unless one of the early returns above ran or an exception
                // was caught, and in those cases the base handler never sees the input.
                base.OnTextInput(args);
            }
            catch (System.Exception e)
            {
                AppShell.ErrorLog.bdt(e, "Error 14903", this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
    }
}
