/*
 * Registers the program for .gms, .gdx and .gmp files through three calls to ValueSet, one per
 * extension. In the code shown, every step returns a fixed result: the check always reports true,
 * ValueSet always succeeds with an empty message, and DefineAssociations returns Cancel.
 */
using Eto.Forms;

namespace GmsManager
{
    public class DefineAssociationsKlasse
    {
        public static bool AssociationsSindDefiniertErmitteln()
        {           
            return true;
        }
              
        private static ErrorType ValueSet(object parent, object Extension, object IcoName, out string antStr)
        {
            antStr = "";
            return ErrorType.none;
        }

  
        public static void DefineAssociationsWithAdminRights(Form parent, out string returnMessage)
        {
            // The steps run in the order .gms, .gdx, .gmp. The first failing step stops the chain
            // and leaves its own message in returnMessage, which is replaced by the success text
            // only when all three steps succeed.
            if (ValueSet(parent, ".gms", "gmsFile.ico", out returnMessage) == ErrorType.none)
            {
                if (ValueSet(parent, ".gdx", "gdxFile.ico", out returnMessage) == ErrorType.none)
                {
                    if (ValueSet(parent, ".gmp", "GmsM.ico", out returnMessage) != ErrorType.none)
                    {
                        return;
                    }
                    returnMessage =
                        "GMS-Manager was successfully declared to be the default application for *.gmp, *.gms and *.gdx files.";
                    return;
                }
            }
        }

        public static DialogResult DefineAssociations(Form parent, out string returnMessage)
        {
                returnMessage = "";
                return DialogResult.Cancel;
        }
    }
}
