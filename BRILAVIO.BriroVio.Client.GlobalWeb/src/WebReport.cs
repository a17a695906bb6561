/*
 * Feeds agenda list records to a DevExpress report. WebReport lists the data members its bindings
 * use. WebReportDataMember turns an agenda column item into a typed DataColumn.
 * WebReportDataSource is a DataTable built from such columns: it fills one row per ListRecord by
 * converting each value through its column's item, and supplies display names through
 * IDataDictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraReports.UI;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public class WebReport : XtraReport
    {
        /// <summary>
        /// Walks each band's direct controls and collects every binding's DataMember once, in
        /// first-seen order. Controls nested inside other controls are not visited.
        /// </summary>
        public List<String> GetColumnsForPrint()
        {
            List<String> columns = new List<string>();
            foreach (Band band in Bands)
            {
                foreach (XRControl control in band.Controls)
                {
                    foreach (XRBinding binding in control.DataBindings)
                    {
                        if (!columns.Contains(binding.DataMember))
                        {
                            columns.Add(binding.DataMember);
                        }
                    }
                }
            }
            return columns;
        }

    }

    public class WebReportDataMember : DataColumn
    {

        private AgendaPrvekItem item;

        public AgendaPrvekItem Item
        {
            get { return item; }
        }

        public WebReportDataMember(AgendaPrvekItem item)
        {
            this.item = item;
            // The caption comes from the item's tooltip, the name from the item alias and the data
            // type from the item. AddDataRecord later looks up record values by this alias.
            CreateColumn();
        }

        private void CreateColumn()
        {
            this.Caption = item.GetToolTip();
            this.ColumnName = item.Alias;
            this.DataType = item.ReportMemberDataType();

        }

    }

    public class WebReportDataSource : DataTable, DevExpress.Data.IDataDictionary
    {

        public WebReportDataSource()
        {
        }

        /// <summary>
        /// AddDataRecord casts every column to WebReportDataMember, so filling rows throws if a
        /// column was added any other way.
        /// </summary>
        public void AddDataMember(WebReportDataMember dataMember)
        {
            Columns.Add(dataMember);
        }

        public void AddDataRecord(ListRecord record)
        {
            // The row array follows the table's column order at the time of the call.
            object[] row = new object[Columns.Count];
            object valueObject = null;
            for (int i = 0; i < Columns.Count; i++)
            {
                // A column absent from the record gets DBNull. A present value is converted into
                // report form by the column's item.
                if (!record.HasColValue(Columns[i].ColumnName))
                {
                    valueObject = DBNull.Value;
                }
                else
                {
                    valueObject = record.GetColValue(Columns[i].ColumnName);
                    valueObject = ((WebReportDataMember)Columns[i]).Item.GetReportMemberValue(valueObject);
                }
                row[i] = valueObject;
            }
            Rows.Add(row);
        }

        public void AddDataRecords(List<ListRecord> records)
        {
            foreach (ListRecord record in records)
            {
                AddDataRecord(record);
            }
        }

        #region IDataDictionary Members

        public string GetDataSourceDisplayName()
        {
            return "Data";
        }

        /// <summary>
        /// Returns the column caption for a known member and an empty string for an unknown one.
        /// </summary>
        public string GetObjectDisplayName(string dataMember)
        {
            string retValue = string.Empty;
            if (this.Columns.Contains(dataMember))
            {
                retValue = this.Columns[dataMember].Caption;
            }
            return retValue;
        }

        #endregion
    }
}
