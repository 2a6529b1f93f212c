namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL {
    internal partial class NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool JCDCFDCFDOAMDGLEMGBOIPEBHOMEKIJIIEOE(
		ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD worker, 
		string gdxFile, 
		string c, 
		GmsManager.GdxSpeicherArt storageType) {
        string gdxPath = gdxFile;
        
        if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
        {
            // The data is read from a "~" copy beside the original, e.g. "res.gdx" becomes
            // "res~.gdx", so the original file is never opened here.
            gdxPath = System.IO.Path.Combine(
            System.IO.Path.GetDirectoryName(gdxPath), 
            string.Concat(System.IO.Path.GetFileNameWithoutExtension(gdxPath), "~.gdx"));
            
            if (!FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, 
			gdxPath))
                return false;
            
            if (worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
                return true;
            
            System.ComponentModel.DoWorkEventArgs workArgs = new System.ComponentModel.DoWorkEventArgs(new object[] {
                worker,
                c,
                gdxPath,
                storageType
            });
            // The work handler is called directly on this thread, skipped while the background
            // worker is busy; the completion handler still runs with whatever result the arguments
            // hold.
            if (!worker.AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO.IsBusy)
            {
                worker.APMPLMNLNGFPGLKFKAEMIEBOBKBFEDPNJJLJ(null, workArgs);
            }
            worker.BOLIBGNBHJODNAPAFONBPHELGALMPLJFNBGK(
            null, 
            new System.ComponentModel.RunWorkerCompletedEventArgs(workArgs.Result, null, workArgs.Cancel));
            
            // Messages gathered during the load are appended to the collected list before the
            // per-run list is replaced.
            if (worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD != null)
            {
                worker.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(
                worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);
            }
        }
        else
        {
            // In this branch the message list is assumed non-null; AddRange throws on null.
            worker.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(
            worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);
        }
        
        // A fresh list plus the current count marks where the next run's messages begin.
        worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD = new System.Collections.Generic.List<string>();
        worker.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA = worker.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count;
        return true;
	}
}
}
