using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eto.Forms;
using KeyBindingSettings;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class KeyListTests
    {
        // The key bindings window over the standard bindings, and its list.
        static KeyBindingsForm NewForm(out EntryControl list)
        {
            TestPlatform.Ensure();
            KeyBindingTables.StandardSetzen();
            var form = new KeyBindingsForm(null);
            list = (EntryControl)typeof(KeyBindingsForm).GetField("keyList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return form;
        }

        // On the UI thread: the list laid out 400 x 200, as the window shows it.
        static void LayOut(KeyBindingsForm form)
        {
            form.EntryPanel.Size = new Eto.Drawing.Size(400, 200);
            Eto.StandIn.HandlerProxy.Of(form.EntryPanel.Handler).Raise("OnSizeChanged", EventArgs.Empty);
        }

        // The key bindings list shows the bound combinations with their commands; Enter on
        // a marked row puts its combination and command into the fields below for editing.
        [Fact]
        public void EnterOnAMarkedRowTakesItsBindingIntoTheFields()
        {
            var form = NewForm(out var list);
            list.ReloadEntries();
            int row = Array.IndexOf(list.ColumnData[0], "Ctrl + S");
            Assert.Equal(form.CommandToCommandName[form.KeyNameToCommand["Ctrl + S"]], list.ColumnData[1][row]);
            list.Selections = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(row + 1, 0, row + 1, 1) };
            typeof(Control).GetMethod("OnTextInput", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new TextInputEventArgs("\r") });
            Assert.Equal("Ctrl + S", form.KeyCombinationBox.Text);
            Assert.Equal(list.ColumnData[1][row], form.CommandDropDown.SelectedValue);
        }

        // The list sets no column alignments and still draws the text of its cells when painted.
        [Fact]
        public void TheListDrawsTheTextOfItsCells()
        {
            TestPlatform.Ensure();
            KeyBindingTables.StandardSetzen();
            var list = (EntryControl)typeof(KeyBindingsForm).GetField("keyList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(new KeyBindingsForm(null));
            var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 200, Eto.Drawing.PixelFormat.Format32bppRgba));
            TestPlatform.Application.Invoke(() =>
            {
                list.Size = new Eto.Drawing.Size(400, 200);
                list.ReloadEntries();
                Eto.StandIn.StandInPlatform.Paint(list, graphics);
            });
            Assert.Contains(list.ColumnData[1][0], ((Eto.StandIn.GraphicsBehaviour)Eto.StandIn.HandlerProxy.Of(graphics.Handler)).DrawnTexts);
        }

        // Down in the list, which opens with its first row marked, marks the second row, whose
        // binding Enter then takes into the fields.
        [Fact]
        public void DownMarksTheNextRowForEnter()
        {
            var form = NewForm(out var list);
            TestPlatform.Application.Invoke(() =>
            {
                Eto.StandIn.HandlerProxy.Of(list.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Down, KeyEventType.KeyDown));
                Eto.StandIn.HandlerProxy.Of(list.Handler).Raise("OnTextInput", new TextInputEventArgs("\r"));
            });
            Assert.Equal(list.ColumnData[0][1], form.KeyCombinationBox.Text);
            Assert.Equal(list.ColumnData[1][1], form.CommandDropDown.SelectedValue);
        }

        // Down on the last row, reached with Ctrl+End, keeps that row marked and on screen.
        [Fact]
        public void DownOnTheLastRowKeepsItMarkedAndShown()
        {
            var form = NewForm(out var list);
            int last = list.ColumnData[0].Length;
            int first = TestPlatform.Application.Invoke(() =>
            {
                LayOut(form);
                foreach (var key in new[] { Keys.Control | Keys.End, Keys.Down, Keys.Down })
                    Eto.StandIn.HandlerProxy.Of(list.Handler).Raise("OnKeyDown", new KeyEventArgs(key, KeyEventType.KeyDown));
                return list.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            });
            Assert.Equal(last, list.Selections[0].Oben);
            Assert.InRange(last - 1, first, first + list.VisibleRowCount() - 1);
        }

        // The list sorted by its Command header, clicked twice for descending order: Enter on the
        // first row clicked takes the binding that row shows into the fields, and Delete removes it.
        [Fact]
        public void EnterInTheDescendingListTakesTheRowShown()
        {
            var form = NewForm(out var list);
            var shown = TestPlatform.Application.Invoke(() =>
            {
                LayOut(form);
                var header = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(list.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[1] + 3, 5));
                var row = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(20, list.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[1] + 3));
                foreach (var click in new[] { header, header, row })
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                        Eto.StandIn.HandlerProxy.Of(list.Handler).Raise(mouse, click);
                Eto.StandIn.HandlerProxy.Of(list.Handler).Raise("OnTextInput", new TextInputEventArgs("\r"));
                return list.JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(1, 0);
            });
            Assert.Equal(list.ColumnData[1].Last(), shown);
            Assert.Equal(shown, form.CommandDropDown.SelectedValue);
            // Delete removes the binding of that row.
            try
            {
                TestPlatform.Application.Invoke(() => form.DeleteButton.PerformClick());
                Assert.DoesNotContain(form.KeyCombinationBox.Text, form.KeyNameToCommand.Keys);
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
            }
        }

        // The list sorted by key combination shows the "<Undefined>" rows first: a bound row near
        // its end, scrolled to and clicked, is removed by Delete, and Delete stays enabled.
        [Fact]
        public void DeleteRemovesABoundRowAtTheEndOfTheList()
        {
            var form = NewForm(out var list);
            try
            {
                string shown = TestPlatform.Application.Invoke(() =>
                {
                    LayOut(form);
                    list.ScrollToRow(list.ColumnData[0].Length - list.VisibleRowCount());
                    var row = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(20, list.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[2] + 3));
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                        Eto.StandIn.HandlerProxy.Of(list.Handler).Raise(mouse, row);
                    string key = list.JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(0, list.Selections[0].Oben - 1);
                    form.DeleteButton.PerformClick();
                    return key;
                });
                Assert.NotEqual("<Undefined>", shown);
                Assert.DoesNotContain(shown, form.KeyNameToCommand.Keys);
                Assert.True(form.DeleteButton.Enabled);
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
            }
        }

        // A combination bound again through the fields and Add is the row marked in the list sorted
        // descending by its Key combination header.
        [Fact]
        public void AddMarksTheRowOfTheCombination()
        {
            var form = NewForm(out var list);
            var add = (Button)typeof(KeyBindingsForm).GetField("addButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            try
            {
                string marked = TestPlatform.Application.Invoke(() =>
                {
                    LayOut(form);
                    var header = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(list.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[0] + 3, 5));
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                        Eto.StandIn.HandlerProxy.Of(list.Handler).Raise(mouse, header);
                    form.KeyCombinationBox.Text = "Ctrl + S";
                    form.PreviousKeyText = "Ctrl + S";
                    form.CommandDropDown.SelectedValue = form.CommandToCommandName[form.KeyNameToCommand["Ctrl + O"]];
                    add.PerformClick();
                    return list.JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(0, list.Selections[0].Oben - 1);
                });
                Assert.Equal("Ctrl + S", marked);
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
            }
        }
    }
}
