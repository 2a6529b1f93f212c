/*
 * Turns keyboard and mouse input on the EditorCanvas drawable into
 * GaldalorManager.EventPositionUndKeyOderChar events and passes them to
 * KBEMNJFPKPMBFJAFENMEADIBDNAIDCDAKEOH().HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN. Each non-empty
 * handler first requires MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() to be non-null. Both key handlers
 * also hide NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD and disable JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD
 * before forwarding. On key down, navigation and editing keys go to
 * BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN while its entry list exists and
 * GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE is visible. CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP carries
 * the modifier state from key down to key up, and exceptions are caught inside each handler.
 */
using System;
using System.Linq;
using Eto.Forms;
using Eto;
using GmsManager;
using WinDrawing = System.Drawing;

namespace EditorViews
{
internal partial class EditorCanvas : Eto.Forms.Drawable
    {
        /// <summary>
        /// Key down runs in a fixed order: fix-ups on popups and the list, then forwarding of the
        /// event, then zoom handling. An early return in the Enter case skips the forwarding and
        /// zoom steps for that key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(Eto.Forms.KeyEventArgs e)
        {
            // A failure anywhere below is logged in the catch block and swallowed, so the key
            // event does not throw back into Eto.
            try
            {
                // Without a MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() result there is nothing to
                // forward to, so the key is left unhandled.
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
                    return;

                // Tab and the combined A, Right and Shift key data are only marked handled here.
                // Processing does not stop, so both keys still reach the list and the forwarding
                // call below.
                if (e.KeyData == Keys.Tab)
                {
                    e.Handled = true;
                }
                else if (e.KeyData == (Eto.Forms.Keys.A | Eto.Forms.Keys.Right | Eto.Forms.Keys.Shift))
                {
                    e.Handled = true;
                }
                // The Control state is stored on every key down. OnKeyUp overwrites it using a
                // different modifier on the OS file system.
                CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP = e.Control;

                // Any key press hides this element when it is visible, and the flag records that
                // it was open.
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD != null
                    && this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible)
                {
                    NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                    this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
                }

                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD != null)
                {
                    this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;
                }

                // JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF is cleared on every key down while this
                // object exists, even if its list is not shown.
                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null)
                {
                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;

                    // Keys are routed to the list only when it has entries and
                    // GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE is visible. Otherwise every key goes
                    // straight to the forwarding step.
                    if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() != null
                        && this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE != null
                        && this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible)
                    {
                        KeyEventRelEnum keyRel = e.KeyEventRel;

                        switch (keyRel)
                        {
                            case Eto.Forms.KeyEventRelEnum.Escape:
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                                break;
                            case Eto.Forms.KeyEventRelEnum.Enter:

                                // With an empty list Enter returns from the whole handler, so the
                                // key is neither forwarded nor checked for zoom.
                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 0)
                                    return;

                                // The empty string is passed as the argument, and afterwards focus
                                // returns to the canvas.
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB("");
                                this.Focus();
                                break;
                            case Eto.Forms.KeyEventRelEnum.Up:

                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 0)
                                    break;

                                // The index is only stepped while this flag on the list is set.
                                // Otherwise the list's own handler starts the user's choice on the
                                // highlighted entry, as a first Up on the list does.
                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
                                {
                                    // Steps up by one and stops at the first entry, as the list's own Up does.
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(
                                        MathBase.Max(this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() - 1, 0)
                                        );
                                }
                                else
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.OnKeyDown(e);
                                // After either branch the list is repainted to show the new index,
                                // and PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG is enabled again.
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Invalidate();
                                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                                break;
                            case Eto.Forms.KeyEventRelEnum.Down:

                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 0)
                                    break;

                                // Focus moves to the list first, so its own handler, called below,
                                // acts on a focused control.
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();

                                // With a single entry, Down always selects index 0 and does not
                                // step forward, so the index cannot move past the end of a
                                // one-item list; the list's own handler takes it as the user's
                                // choice.
                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 1)
                                {
                                    // Example: with one entry, the index is set to 0 and the key
                                    // is passed on, whatever the current index was.
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.OnKeyDown(e);
                                    break;
                                }

                                // As for Up, the list's own handler starts the choice.
                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML)
                                {
                                    // Example: with five entries and the current index at 2, the
                                    // index becomes 3.
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(
                                        this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() + 1
                                        );
                                }
                                else
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.OnKeyDown(e);
                                // Same repaint and timer re-enable as in the Up case.
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Invalidate();
                                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                                break;
                            case Eto.Forms.KeyEventRelEnum.PageUp:
                            case Eto.Forms.KeyEventRelEnum.PageDown:

                                // Paging is left wholly to the list's own handler once the list
                                // has focus, and nothing happens on an empty list.
                                if (this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count <= 0)
                                    break;

                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.OnKeyDown(e);
                                break;
                            // Delete and BackSpace both call BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL,
                            // as Escape does, and unlike Escape they also re-enable
                            // PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.
                            case Eto.Forms.KeyEventRelEnum.Delete:
                            case Eto.Forms.KeyEventRelEnum.BackSpace:
                                this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                                PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                                break;
                            case Eto.Forms.KeyEventRelEnum.CopyContent:
                            case Eto.Forms.KeyEventRelEnum.InsertContent:
                            case Eto.Forms.KeyEventRelEnum.CutContent:
                            case Eto.Forms.KeyEventRelEnum.Left:
                            case Eto.Forms.KeyEventRelEnum.Right:
                            // The named cases share the default path.
                            // BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL runs only for keys in
                            // MoveUpDownLefRight, and any other key leaves the list untouched.
                            default:
                                if (GaldalorManager.BaseUni.MoveUpDownLefRight.Contains(e.KeyEventRel))
                                    this.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                                break;
                        }
                    }
                }

                // Every key down that gets this far is forwarded, including keys the list already
                // acted on and keys marked handled above.
                this.KBEMNJFPKPMBFJAFENMEADIBDNAIDCDAKEOH().HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN( new GaldalorManager.EventPositionUndKeyOderChar( GaldalorManager.EventType.KeyDown, e));

                if (e.KeyEventRel == Eto.Forms.KeyEventRelEnum.ZoomLarge || e.KeyEventRel == Eto.Forms.KeyEventRelEnum.ZoomSmall)
                {
                    // The argument is true for ZoomLarge and false for ZoomSmall.
                    CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ(e.KeyEventRel == Eto.Forms.KeyEventRelEnum.ZoomLarge);
                }

                // On Linux any key with a non-zero MoveContent is marked handled after forwarding,
                // which keeps the platform from acting on it as well.
                if (GaldalorManager.Base.FileSystem == GaldalorManager.FileSystemEnum.Linux && e.MoveContent != 0)
                {
                    e.Handled = true;
                }
            }
             catch (System.Exception ex)
            {
                // The exception is logged with code 14904, the
                // MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() result and Normal severity.
                AppShell.ErrorLog.bdt( ex, "Error 14904", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GaldalorManager.Severity.Normal ); 
            }
        
        }

        /// <summary>
        /// Key up repeats the popup fix-ups of key down, updates the modifier state, calls
        /// HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF and then forwards the event as KeyUp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(Eto.Forms.KeyEventArgs e)
        {
            try
            {
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
                    return;

                // On the OS file system the Application modifier is read instead of Control. That
                // value decides the reset below.
                CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP = GaldalorManager.Base.FileSystem == GaldalorManager.FileSystemEnum.OS ? e.Application : e.Control;

                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD != null
                    && this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible)
                {
                    NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                    this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
                }

                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD != null)
                {
                    this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;
                }

                // The reset runs only when the modifier is released and the key has a non-default
                // KeyEventRel. It clears NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI and, except on
                // Linux, enables EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.
                if (!CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP && e.KeyEventRel != default(KeyEventRelEnum))
                {
                    NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI = false;
                    if (GaldalorManager.Base.FileSystem != GaldalorManager.FileSystemEnum.Linux)
                        EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                }

                // HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF runs on every key up before forwarding,
                // whether or not the reset above ran.
                HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();

                KBEMNJFPKPMBFJAFENMEADIBDNAIDCDAKEOH().HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN( new GaldalorManager.EventPositionUndKeyOderChar( GaldalorManager.EventType.KeyUp, e));
                return;
            }
            catch (System.Exception ex)
            {
                // The exception is logged only while
                // DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH is
                // non-null. In every case it is swallowed.
                if( this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null)
                    AppShell.ErrorLog.bdt( ex, "Error 14905", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GaldalorManager.Severity.Normal ); 
            }


        }

        /// <summary>
        /// The body is empty and the base handler is not called, so nothing is forwarded for double
        /// clicks, unlike the other mouse handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseDoubleClick(Eto.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Each mouse move is forwarded as a MouseMove event with no other processing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseMove(Eto.Forms.MouseEventArgs e)
        {
            try
            {

                // If MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() is null, the move is dropped.
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
                    return;


                KBEMNJFPKPMBFJAFENMEADIBDNAIDCDAKEOH().HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(new GaldalorManager.EventPositionUndKeyOderChar(GaldalorManager.EventType.MouseMove, e));
                return;

            }
            catch (System.Exception ex)
            {
                // Logged with code 14908. The exception does not propagate.
                AppShell.ErrorLog.bdt(ex, "Error 14908", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GaldalorManager.Severity.Normal );
            }

        }

        /// <summary>
        /// Mouse down makes sure MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() is pointed at
        /// PBENNHHMDDMGMOANNAGGBAKMNNHLBFNLMCBC before the event is forwarded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(Eto.Forms.MouseEventArgs e)
        {

            try
            {
                if (this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
                    return;

                // FPLGKOEEMBEHOJGHBKAAPGFIFBMDMGIHKKCO is called only when
                // FIFOIMJKDEJIMNIHHHCCCBLMMIEDENHLHPBP() returns something other than
                // PBENNHHMDDMGMOANNAGGBAKMNNHLBFNLMCBC, so repeated clicks do not set the same
                // value again.
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().FIFOIMJKDEJIMNIHHHCCCBLMMIEDENHLHPBP() != PBENNHHMDDMGMOANNAGGBAKMNNHLBFNLMCBC)
                {
                    this.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().FPLGKOEEMBEHOJGHBKAAPGFIFBMDMGIHKKCO(PBENNHHMDDMGMOANNAGGBAKMNNHLBFNLMCBC);
                }

                // Forwarding happens after the value above is set, so the receiver sees the
                // updated state.
                KBEMNJFPKPMBFJAFENMEADIBDNAIDCDAKEOH().HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN( new GaldalorManager.EventPositionUndKeyOderChar( GaldalorManager.EventType.MouseDown, e));

                // The base handler runs last, so subscribers to the control's MouseDown event are
                // notified after the forwarded event. Base is skipped if anything before it
                // throws.
                base.OnMouseDown( e);
            }
            catch (System.Exception ex)
            {
                // Logged with code 14909. The exception does not propagate.
                AppShell.ErrorLog.bdt( ex, "Error 14909", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GaldalorManager.Severity.Normal ); 
            }
        }

    }


}
