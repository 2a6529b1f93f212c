namespace TextEditing
{
    /// <summary>
    /// The editor's horizontal scroll bar; its value is the document's first shown column.
    /// </summary>
    internal class EditorScrollBar : AppShell .PanelScrollBar
    {
        private EditorViews .EditorCanvas editor ;

        internal EditorScrollBar (EditorViews .EditorCanvas a ) : base (a )
        {
            editor =a ;
            ScrollOrientation =Eto .Forms .Orientation .Horizontal ;
        }
        /// <summary>
        /// Setting the value also moves the editor's scroll position, which keeps the two in step.
        /// </summary>
        internal new int Value
        {
            get
            {
                return base .Value ;
            }

            set
            {
                editor .MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA ().KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL =value ;
                base .Value =value ;
            }
        }

        protected override void OnMouseDown (Eto .Forms .MouseEventArgs a )
        {
            try
            {
                // Runs before the base handler so the editor's state is updated before the scroll
                // bar processes the press. A failure is logged and the click still reaches the
                // base handler.
                editor .MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA ().FPLGKOEEMBEHOJGHBKAAPGFIFBMDMGIHKKCO (editor .PBENNHHMDDMGMOANNAGGBAKMNNHLBFNLMCBC );
            }
            catch (System .Exception ex )
            {
                AppShell .ErrorLog .KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG (ex ,"Error TB1075" ,GmsManager .Severity .Normal );
            }

            base .OnMouseDown (a );
        }

        protected override void OnKeyDown (Eto .Forms .KeyEventArgs a )
        {
            try
            {
                // Focus is moved to the editor before forwarding, so typing on the scroll bar goes
                // to the editor. The base key handler is never called.
                editor .Focus ();
                editor .OnKeyDown (a );
            }
            catch (System .Exception ex )
            {
                AppShell .ErrorLog .KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG (ex ,"Error TB1076" ,GmsManager .Severity .Normal );
            }
        }

        protected override void OnTextInput (Eto .Forms .TextInputEventArgs a )
        {
            try
            {
                editor .Focus ();
                editor .OnTextInput (a );
            }
            catch (System .Exception ex )
            {
                AppShell .ErrorLog .KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG (ex ,"Error TB1077" ,GmsManager .Severity .Normal );
            }
        }
    }
}
