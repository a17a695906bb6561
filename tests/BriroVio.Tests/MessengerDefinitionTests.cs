using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A new messenger definition's event tree and logic rows, through the messenger service on its schema
    /// (BRIROVIO_TEST_DB + "_messdef").
    /// </summary>
    public class MessengerDefinitionTests : IClassFixture<MessengerDefinitionTests.Fixture>
    {
        private readonly Fixture fixture;

        public MessengerDefinitionTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ANewMessengersEventTreeListsTheMessagesAndTheirItems()
        {
            Assert.Equal(new[] { "Hlaseni:Docházka:-:False", "HlaseniPolozka:Příchod:Docházka:False", "HlaseniPolozka:Odchod:Docházka:False" }, fixture.Worker.EventTree());
        }

        [ServerBaseTests.DbFact]
        public void ALogicRowAddedByThePageForwardsItsChangesToTheDefinition()
        {
            Assert.Equal("LogickeVazbyVstupu.Negace", fixture.Worker.AddedLogicRowChange());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_messdef", "MessengerDefinitionTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// A message with two items; the event tree of a messenger with no stored events, as the wizard's page reads it.
            /// </summary>
            public string[] EventTree()
            {
                Guid hlaseni = Guid.NewGuid();
                Sql("INSERT INTO Hlaseni (ID_Hlaseni, Nazev, Poznamka, Jazyk, Vychozi, Grafika, ID_Zmenil, CasZmeny) VALUES (@id, 'Docházka', '', 0, 1, 0, @zmenil, NOW(3))", "id", hlaseni, "zmenil", admin);
                Sql("INSERT INTO HlaseniPolozka (ID_Hlaseni, Klavesa, Typ, Popis, Zarovnani, Smer) VALUES (@id, 2, 0, 'Odchod', 0, 2), (@id, 1, 0, 'Příchod', 0, 1)", "id", hlaseni);
                List<MessengerDefiniceUdalostItem> udalosti = new MessengerService().GetDefiniceUdalosti(Guid.NewGuid(), admin);
                return udalosti.Select(u => string.Format("{0}:{1}:{2}:{3}", u.Typ, u.Nazev,
                    u.IdParent.HasValue ? udalosti.Single(p => p.IdRecord == u.IdParent).Nazev : "-", u.Option)).ToArray();
            }

            /// <summary>
            /// The logic rows page adds an empty row to the definition's list and the user ticks its Negace.
            /// </summary>
            public string AddedLogicRowChange()
            {
                Messenger messenger = new Messenger(Guid.NewGuid()) { Nazev = "Sklad" };
                MessengerDefinice definice = new MessengerService().GetDefinice(messenger, admin);
                // the client reads the rows through its client; here the service's own read stands in for that trip
                typeof(MessengerDefinice).GetField("logickeVazbyVstupu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(definice, new MessengerMethods().GetDefiniceLogickeVazbyVstupu(messenger.IdRecord, admin));
                MessengerDefiniceLogickeVazbyVstupuItem radek = new MessengerDefiniceLogickeVazbyVstupuItem();
                definice.LogickeVazbyVstupu.Add(radek);
                string zmena = null;
                definice.ChangedData += (s, e) => zmena = e.PropertyName;
                if (definice.LogickeVazbyVstupu.Count == 0) return "the page's row is gone";
                radek.Negace = true;
                return zmena;
            }
        }
    }
}
