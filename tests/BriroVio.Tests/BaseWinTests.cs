using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseWin;
using Xunit;

namespace BriroVio.Tests
{
    public class BaseWinTests
    {
        [Fact]
        public void ObjektPravoControl_ParentChangeReachesInheritingChildren()
        {
            ObjektPravoItem root = new ObjektPravoItem(Guid.NewGuid(), "Struktura");
            root.OptionShow = 1;
            ObjektPravoItem child = new ObjektPravoItem(Guid.NewGuid(), "Osoba");
            child.IdParent = root.IdRecord;
            child.OptionShow = 3;
            child.OptionEdit = 1;
            ObjektPravo pravo = new ObjektPravo();
            pravo.DirectOptions.Add(root);
            pravo.DirectOptions.Add(child);

            ObjektPravoControl control = new ObjektPravoControl();
            int changes = 0;
            control.DataChanged += (s, e) => changes++;
            control.DataSource = pravo;

            // The focused node is the root; forbidding it turns the child's inherited "allowed" (3)
            // into inherited "forbidden" (2), and its own value stays.
            root.OptionShow = 0;

            Assert.Equal(2, child.OptionShow);
            Assert.Equal(1, child.OptionEdit);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void FotografieControl_ClearButtonRemovesThePhoto()
        {
            MemoryStream png = new MemoryStream();
            new Bitmap(2, 2).Save(png, ImageFormat.Png);
            Fotografie foto = new Fotografie();
            foto.Foto = png.ToArray();
            foto.CasAktualizace = DateTime.Now;

            FotografieControl control = new FotografieControl();
            control.Data = foto;
            int changes = 0;
            control.DataChange += (s, e) => changes++;
            BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit button = (BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit)typeof(FotografieControl)
                .GetField("bteAktualizace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

            button.PerformClick(button.Properties.Buttons[1]);

            Assert.Null(foto.Foto);
            Assert.Null(foto.CasAktualizace);
            Assert.Equal(1, changes);
        }
    }
}
