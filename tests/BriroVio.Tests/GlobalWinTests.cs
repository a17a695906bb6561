using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.CoreWin;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Rules of the Windows client's GlobalWin (032) that the client's jobs rest on.
    /// </summary>
    public class GlobalWinTests
    {
        [Fact]
        public void RightsTreeCaptionsComeFromResourcesOrFallBackToTheKey()
        {
            AgendaPravoItem agenda = new AgendaPravoItem("A4", "S1", "Uzivatel", 0, 1, false, false, true, false, 1, (int)KodAgenda.Uzivatel, null, null, null, null, null);
            AgendaPravoItem pravo = new AgendaPravoItem("A4_R3", "A4", "Editovat", 0, 3, false, true, false, false, 1, (int)KodAgenda.Uzivatel, (int)OptionTypeAgenda.Editovat, null, null, null, null);
            AgendaPravoItem prvek = new AgendaPravoItem("A4_X", "A4", "BezTextu", 0, 4, true, false, false, false, 1, (int)KodAgenda.Uzivatel, null, 9, null, null, null);

            Assert.Equal("Uživatelé", agenda.GetCaption());
            Assert.Equal("Editovat", pravo.GetCaption());
            // A column with no text in the resources shows its alias.
            Assert.Equal("BezTextu", prvek.GetCaption());
        }
    }
}
