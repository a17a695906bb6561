/*
 * Carries the access-zone problems found for a record and turns them into readable text. The
 * constructor requires a non-empty list. GetEcho builds one newline-terminated line per item,
 * naming the item and its entry zone, its exit zone, or both, with localized labels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable()]
    public class ZonaExecRecordTroubles : ExecRecordTroubles
    {
        private List<ZonaPristupTroubleItem> troubleItems;

        public ZonaExecRecordTroubles(List<ZonaPristupTroubleItem> troubleItems)
        {
            // Null or empty input throws a plain Exception, so a newly constructed instance holds
            // at least one item for GetEcho to report.
            if (troubleItems == null)
            {
                throw new Exception("Can't be 'troubleItems == null'!");
            }
            if (troubleItems.Count == 0)
            {
                throw new Exception("Can't be 'troubleItems.Count == 0'!");
            }

            this.troubleItems = troubleItems;
        }

        public List<ZonaPristupTroubleItem> TroubleItems
        {
            get { return troubleItems; }
        }

        public string GetEcho()
        {
            string echo = string.Empty;
            string _zonaVstup = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ZonaExecRecordTroubles_ZonaVstup");
            string _zonaVystup = GlobalWin.ResourceManager.ObjectRM.GetString("Access_ZonaExecRecordTroubles_ZonaVystup");

            foreach (var item in TroubleItems)
            {
                // When both zone names are present, the line reads Nazev [entry label: 'A'; exit
                // label: 'B']. Otherwise only one part is shown: the entry zone if its name is
                // non-null, else the exit zone, even when that name is null, in which case it
                // prints as ''.
                if (null != item.ZonaVstupNazev && null != item.ZonaVystupNazev)
                {
                    echo += string.Format("{0} [{1}; {2}]\n", item.TroubleItem.Nazev, 
                        string.Format("{0}: '{1}'", _zonaVstup, item.ZonaVstupNazev),
                        string.Format("{0}: '{1}'", _zonaVystup, item.ZonaVystupNazev));
                }
                else
                {
                    echo += string.Format("{0} [{1}]\n", item.TroubleItem.Nazev,
                        null != item.ZonaVstupNazev ? string.Format("{0}: '{1}'", _zonaVstup, item.ZonaVstupNazev) :
                       string.Format("{0}: '{1}'", _zonaVystup, item.ZonaVystupNazev));
                }
            }

            return echo;
        }
    }
}
