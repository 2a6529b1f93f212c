using System;
using System.Runtime.CompilerServices;
using Eto.Forms;

namespace DrawnListBoxes
{
    internal partial class DrawableListBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawableListBox(AppShell.MainForm form, ListBoxTemplate container, bool selectMode)
        {
            Initialize(form, container, selectMode);
        }

        internal UITimer FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF => timer;

        internal event EventHandler<SelectedEntryChangedEventArgs> JBGCLEJNKDMPNGPGBHMEACHGFDKCIPCFBFLA
        {
            add { ItemSelected += value; }
            remove { ItemSelected -= value; }
        }

        internal int ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB { get => selectedIndex; set => selectedIndex = value; }

        /// <summary>Set once the user has moved in the list or clicked a row (the list's select mode, which
        /// its own Up/Down and mouse down read and set); arrow keys step the selection only then.</summary>
        internal bool AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML { get => mouseSelectMode; set => mouseSelectMode = value; }

        internal int PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() => GetSelectedIndex();

        internal void GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(int index) => SetSelectedIndex(index);

        internal void FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(int index) => SetFirstVisibleIndex(index);

        internal string FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() => SelectedItem();

        internal int EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO() => FirstVisibleIndex();

        internal int EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK() => LastVisibleIndex();

        internal Eto.Drawing.PointF EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(int row) => RowPosition(row);

        internal Eto.Drawing.Rectangle APJIDBCPCHHIHJJPCAOKLOJAFADPLMHBFCBG(int row, int count) => RowRectangle(row, count);

        internal Eto.Drawing.Graphics PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO => graphics;
    }
}
