using System;

using BRILAVIO.BriroVio.Client.ImportExport;
using Xunit;

namespace BriroVio.Tests
{
    public class ClientImportExportTests
    {
        // The import writes each row's errors into the run log as SemiBaseImportExport does; the
        // service stores only the Log text, and a log read back from it shows the same rows and flags.
        [Fact]
        public void RunLog_RowsAndErrorFlags_SurviveTheStoredText()
        {
            Guid idRow = Guid.NewGuid();
            ImpExpLog log = new ImpExpLog(Guid.NewGuid(), DateTime.Now, Guid.NewGuid());
            LogData ldata = new LogData();
            LogDataItem item = new LogDataItem(idRow, "1;Novak");
            item.LogError |= LogError.Rozepsany;
            item.LogError |= LogError.DuplicityKlice;
            ldata.Data.Add(item);
            ldata.Data.Add(new LogDataItem(Guid.NewGuid(), "2;Svoboda"));
            ldata.Serialize();
            log.LogData = ldata;

            ImpExpLog stored = new ImpExpLog(log.IdRecord, DateTime.Now, Guid.NewGuid(), "system", false);
            stored.Log = log.Log;

            Assert.True(log.IsNew);
            Assert.Equal(2, stored.LogData.Data.Count);
            Assert.Equal(idRow, stored.LogData.Data[0].ID);
            Assert.Equal("1;Novak", stored.LogData.Data[0].Data);
            Assert.Equal(LogError.ReadError | LogError.AmbiguousKey, stored.LogData.Data[0].LogError);
            Assert.Equal((LogError)0, stored.LogData.Data[1].LogError);
        }

        // Rows added to a log read back from its stored text, each through Data, are all kept and stored.
        [Fact]
        public void RunLog_RowsAddedToAStoredLog_AreAllKept()
        {
            LogData ldata = new LogData();
            ldata.Data.Add(new LogDataItem(Guid.NewGuid(), "1;Novak"));
            ldata.Serialize();
            LogData stored = new LogData { DataXml = ldata.DataXml };
            stored.Data.Add(new LogDataItem(Guid.NewGuid(), "2;Svoboda"));
            stored.Data.Add(new LogDataItem(Guid.NewGuid(), "3;Dvorak"));
            stored.Serialize();

            Assert.Equal(new[] { "1;Novak", "2;Svoboda", "3;Dvorak" }, new LogData { DataXml = stored.DataXml }.Data.ConvertAll(item => item.Data));
        }
    }
}
