/*
 * The running check always returns false without looking at its arguments, and the restart method
 * has an empty body.
 */
using Eto.Forms;



namespace GmsManager
{
    public partial class MainFormKlasse : Form
    {
        public bool CheckIfAlreadyRunning(Form gmf, string[] args)
        {
            return (false);
        }

        public void RestartForDefaultAssociationAusfuehren()
        {
        }
    }
}
