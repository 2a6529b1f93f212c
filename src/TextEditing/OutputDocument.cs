namespace TextEditing
{
    internal class OutputDocument : DocumentTab
    {
        /// <summary>A log output tab; built like a plain document tab.</summary>
        internal OutputDocument(AppShell.MainForm mainForm, WorkspaceCore.Workspace workspace, string directory,
            TabStrips.TabStrip.StripTab tabPage, string tempPath, string motherUnit, GmsManager.ErrorType errorType)
            : base(mainForm, workspace, directory, tabPage, tempPath, motherUnit, errorType)
        {
        }

        /// <summary>
        /// Parses an output line ending in a bracketed reference of the form ["file",line,column].
        /// Returns false and leaves the out values at "" and -1 when the index is out of range or
        /// any delimiter is missing.
        /// </summary>
        internal override bool ELGGKAFEOOEJEOLOOIEGJPFAKLEMAMDCNEDL (int index ,out string line ,out string fileName ,out int lineNumber ,out int column )
        {
            line = "" ;
            fileName = "" ;
            lineNumber = -1 ;
            column = -1 ;
            if (index ==-1 )
                return false ;
            if (index >=HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC .Count )
                return false ;
            line =HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [index ];
            if (!HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [index ].EndsWith ("]"))
                return false ;
            // The last '[' is used so brackets earlier in the message text do not start the
            // reference.
            int bracket = line .LastIndexOf ('[' );
            if (bracket <=-1 )
                return false ;
            string reference = line .Substring (bracket );
            int quoteStart = reference .IndexOf ('"' );
            if (quoteStart <=-1 )
                return false ;
            int quoteEnd = reference .IndexOf ('"' ,quoteStart +1 );
            if (quoteEnd <=-1 )
                return false ;
            // Commas are searched only after the closing quote, so a comma inside the file name is
            // skipped.
            int firstComma = reference .IndexOf (',' ,quoteEnd +1 );
            if (firstComma <=-1 )
                return false ;
            int secondComma = reference .IndexOf (',' ,firstComma +1 );
            if (secondComma <=-1 )
                return false ;
            fileName = reference .Substring (quoteStart +1 ,quoteEnd -quoteStart -1 );
            // A number that fails to parse leaves zero; the method still returns true.
            int .TryParse (reference .Substring (firstComma +1 ,secondComma -firstComma -1 ) ,out lineNumber );
            // Length minus two drops the trailing ']' from the column text, e.g. ,7,12] gives
            // "12".
            int .TryParse (reference .Substring (secondComma +1 ,reference .Length -secondComma -2 ) ,out column );
            // When the start offset lies before the bracket, the returned line is trimmed to the
            // message text between that offset and the reference.
            if (KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL <bracket )
                line = line .Substring (KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL ,bracket -KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL );
            return true ;
        }

        internal override void NMAFPBALKJJAAHGEAJIHJKHIDGKAJEDCDEOO (Eto .Forms .MouseEventArgs a )
        {
            base .NMAFPBALKJJAAHGEAJIHJKHIDGKAJEDCDEOO (a );

            string line ;
            string fileName ;
            int lineNumber ;
            int column ;
            if (!ELGGKAFEOOEJEOLOOIEGJPFAKLEMAMDCNEDL (POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK ,out line ,out fileName ,out lineNumber ,out column ))
                return ;

            // Definition files open in their own viewer and get no line or column jump.
            if (fileName .EndsWith (".gdx"))
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH .OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ (fileName ,null ,Eto .Drawing .Colors .White ,null ,false ,true ,false ,true ,GmsManager .ErrorType .none ,true );
            }
            else
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH .PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP (new string [] {fileName },false );
                // A column of zero, which includes a failed parse, skips the jump. The jump also
                // needs the file to be registered after the open call.
                if (lineNumber >=0 && column >0 && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH .LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL .HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ .ContainsKey (fileName ))
                {
                    DocumentTab document =DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH .LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL .HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ [fileName ];
                    document .LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL (lineNumber - 1 ,column - 1 ,0 ,null ,true ,false ,true );
                    document .DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM .Focus ();
                    document .MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ =new System .Collections .Generic .List <System .Collections .Generic .List <GmsManager .KlammerPositionUndEbeneStruct >>();
                    document .DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM .EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI .Enabled =true ;
                }
            }

            // Marked handled only after a reference was parsed; other clicks fall through.
            a .Handled =true ;
        }
    }
}
