/*
 * Checks how the client works out access rights. A stub rights service returns one fixed rights
 * pack for any person. The tests check how a person's real rights and the resulting rights type
 * come from a parent setting. They also check the change event raised when a physical structure is
 * renamed, and the image index of a messenger address point.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using Xunit;

namespace BriroVio.Tests
{
    public class ClientAccessTests
    {
        /// <summary>
        /// A service that answers an object's rights as the server pack gives them.
        /// </summary>
        private sealed class PravoService : PristupPravoObjektClient
        {
            /// <summary>
            /// This pack answers every lookup, whatever person or info is passed. Null stands for a
            /// person with no rights pack.
            /// </summary>
            private readonly PristupPravoObjekt pravo;

            public PravoService(PristupPravoObjekt pravo)
            {
                this.pravo = pravo;
            }

            public override PristupPravoObjekt GetPristupPravoObjekt(Osoba osoba, PristupPravoObjektInfo info)
            {
                return pravo;
            }
        }

        [Fact]
        public void RealRightsOfPersonAreTheRightsItTakesFromItsParent()
        {
            // This is one hardware rights item, and the real rights must come back as exactly this
            // item.
            PristupPravoItem hw = new PristupPravoItem(Guid.NewGuid(), null, 0, "Vstup", true, false, false);
            // The own type is DleNadrazeneUrovne and the parent type is SkupinaOpravneni, so the
            // result type is expected to switch to the parent's.
            PristupPravoObjektInfo info = new PristupPravoObjektInfo(Guid.NewGuid(), PristupPravoObjektTyp.DleNadrazeneUrovne, PristupPravoObjektTyp.SkupinaOpravneni, "Firma", null);
            PristupPravoObjekt pravo = new PristupPravoObjekt(info, new PristupPravoObjektData(new List<PristupPravoItem> { hw }, new List<PristupPravoSkupinaSnimacItem>()));

            List<PristupPravoItem> real = new PravoService(pravo).GetRealPristupPravoObjekt(new Osoba(Guid.NewGuid()));

            Assert.Equal(new[] { hw }, real);
            Assert.Equal(PristupPravoObjektTyp.SkupinaOpravneni, info.TypResult);
        }

        [Fact]
        public void PersonWithoutRightsHasNoRealRights()
        {
            // A null pack yields an empty list, not null, so callers can enumerate the result
            // without a check.
            Assert.Empty(new PravoService(null).GetRealPristupPravoObjekt(new Osoba(Guid.NewGuid())));
        }

        // A physical structure's new name is announced, so the edit form sees the change and saves it.
        [Fact]
        public void RenamingAPhysicalStructureIsAnnounced()
        {
            HwStrukturaFyzicka struktura = new HwStrukturaFyzicka(Guid.NewGuid());
            string zmena = null;
            struktura.ChangedData += (s, e) => zmena = e.PropertyName;
            struktura.Nazev = "Budova A";
            Assert.Equal("Nazev", zmena);
        }

        // A messenger's address point has no image of its own (reading it threw).
        [Fact]
        public void AMessengersAddressPointHasNoImage()
        {
            // The point is expected to report -1 for its image index instead of throwing.
            Assert.Equal(-1, new MessengerDefiniceAdresovyBodItem(Guid.NewGuid(), null, "Dvere A", MessengerDefiniceAdresovyBodTyp.AdresovyBod, null).ImageIndex);
        }

        [Fact]
        public void OwnRightsTypeIsNotReplacedByParents()
        {
            // Unlike the parent-derived case above, an own type of Vlastni keeps TypResult at
            // Vlastni even though a parent type is given.
            PristupPravoObjektInfo info = new PristupPravoObjektInfo(null, PristupPravoObjektTyp.Vlastni, PristupPravoObjektTyp.SkupinaOpravneni, "Firma", null);

            Assert.Equal(PristupPravoObjektTyp.Vlastni, info.TypResult);
        }
    }
}
