namespace ZALTARIA
{
    internal partial class GdxToolPanel
    {
        /// <summary>
        /// After the GDX view was switched to: the values grid of the view the panel works on is
        /// laid out and drawn again.
        /// </summary>
        internal void Refresh(object sender, System.EventArgs e)
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK != null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF != null)
            {
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender, e);
            }
        }
    }
}
