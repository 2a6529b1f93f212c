using System;
using System.Collections.Generic;
using Xunit;
using static GmsManager.Tests.GdxViewTests;
using MainForm = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE;
using Page = ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD;

namespace GmsManager.Tests
{
    public class GdxCopyTests
    {
        // Job 17: with "Copy including column comparison" checked and the columns compared,
        // each copied row adds its absolute difference line; unchecked, only the values are copied.
        [Fact]
        public void CopyIncludingColumnComparisonAddsDifferenceLines()
        {
            TestPlatform.Ensure();
            Page page = GdxEditTests.ShowP((MainForm)TestPlatform.Application.MainForm, "compare.gdx");
            var saved = GmsManager.BaseUni.SteuerungsDateiInformationen;
            var copied = new List<string>();
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders = CopyHeaderEnum.CopyWithoutHeaders;
                GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns = CompareColumnsEnum.CompareWithPrevious;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowValuesTrue = true;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue = true;
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue = false;
                foreach (bool compare in new[] { false, true })
                    Ui(() =>
                    {
                        GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue = compare;
                        var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                        int top = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, left = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                        grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(top, left, top + 2, left) };
                        grid.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(null, EventArgs.Empty);
                        copied.Add(new Eto.Forms.Clipboard().Text);
                    });
            }
            finally { GmsManager.BaseUni.SteuerungsDateiInformationen = saved; }
            string nl = Environment.NewLine;
            Assert.Equal("1.500" + nl + nl + "7.000", copied[0]);
            Assert.Equal(6, copied[1].Split(new[] { nl }, StringSplitOptions.None).Length);
        }
    }
}
