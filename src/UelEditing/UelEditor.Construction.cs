using System.Linq;
using Eto.Forms;

namespace UelEditing
{
    internal partial class UelEditor
    {
        /// <summary>
        /// The UEL editor of view, shown in host in place of the grids: the element names of the
        /// file, one per row, with its scroll bar, and Save and Close below. The view counts as
        /// being edited until Close.
        /// </summary>
        internal UelEditor(ZALTARIA.GdxPage view, Panel host)
        {
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = view;
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = view.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP as ZALTARIA.GdxWorkspace;
            containerPanel = host;
            // The view's horizontal scroll bar, as its values grid has it; adding a name reads it.
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = view.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
            GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE = GmsManager.GridViewWertSumUelEnum.Uel;
            // The names of the view without the value name that stands first; Save puts it back.
            DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG = view.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ == null
                ? new System.Collections.Generic.List<string>()
                : view.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Skip(1).ToList();
            // Each name keeps its position in the file, so sorting can go back to the file's order.
            InitializeRowOrder();
            FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE = UelSortOrder.Kein;
            saveButton = new Button { Text = "Save" };
            saveButton.Click += OnSaveClick;
            closeButton = new Button { Text = "Close" };
            closeButton.Click += OnCloseClick;
            IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL = new TableLayout(2, 2);
            IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL.SetColumnScale(0, true);
            IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL.SetRowScale(0, true);
            IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL.Add(this, 0, 0);
            IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
            IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL.Add(new StackLayout { Orientation = Orientation.Horizontal, Items = { saveButton, closeButton } }, 0, 1);
            DBABKCKIFHJKHALLHELFKDDKKELGNKFFHENP(host);
            // The fonts of the view's values grid; the names are laid out once here, later size
            // changes of the grid lay them out anew.
            var grid = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
            IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = grid.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
            BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED = grid.BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
            EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP = grid.EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP;
            GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH = grid.GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            // Two columns: the positions, as wide as the largest, and the names under their title,
            // as wide as the longest.
            using (var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(1, 1, Eto.Drawing.PixelFormat.Format32bppRgba)))
            {
                KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF = new[] { (int)graphics.MeasureString(IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP, (DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count + 1).ToString()).Width + 10 };
                CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new[] { (int)DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Select(name => graphics.MeasureString(GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH, name).Width).Append(graphics.MeasureString(BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED, "Element Names (UELs)").Width).Max() + 10 };
            }
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            view.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM = true;
            // The cell editor is placed over this grid's cells while the view is being edited.
            view.NIEGEGEEIMACNOGAELBJBFGMDHFCECKKFLKN = this;
            host.Content = IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL;
        }
    }
}
