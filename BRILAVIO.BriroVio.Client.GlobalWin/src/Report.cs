/*
 * Supports printing list data through DevExpress reports. Report lists the distinct data members
 * its controls are bound to. ReportDataSource is a DataTable whose columns are ReportDataMember
 * objects. Each column takes its name, caption and type from an AgendaPrvekItem. Each ListRecord
 * becomes one row, with its values converted by the matching item. The table also answers the
 * DevExpress display-name queries for its columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Data;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class Report : DevExpress.XtraReports.UI.XtraReport
    {
        public Report()
        {
        }

        /// <summary>
        /// Visits only the controls placed directly in each band, not controls nested inside them.
        /// Each DataMember is listed once, in first-seen order.
        /// </summary>
        public List<string> GetColumnsForPrint()
        {
            List<string> _ReportFilters = new List<string>();

            foreach (Band b in this.Bands)
            {
                foreach (XRControl ctrl in b.Controls)
                {
                    foreach (XRBinding binding in ctrl.DataBindings)
                    {
                        if (!_ReportFilters.Contains(binding.DataMember))
                        {
                            _ReportFilters.Add(binding.DataMember);
                        }
                    }
                }
            }
            return _ReportFilters;
        }
    }

    public class ReportDataMember : DataColumn
    {
        private AgendaPrvekItem item;
        public AgendaPrvekItem Item { get { return item; } }

        public ReportDataMember(AgendaPrvekItem item)
            : base()
        {
            this.item = item;
            CreateColumn();
        }

        /// <summary>
        /// The column name is the item's alias, so adding two items with the same alias to one
        /// table fails with a duplicate-name error.
        /// </summary>
        private void CreateColumn()
        {
            this.Caption = item.GetToolTip();
            this.ColumnName = item.Alias;
            this.DataType = item.ReportMemberDataType();
        }
    }

    public class ReportDataSource : DataTable, DevExpress.Data.IDataDictionary
    {
        public ReportDataSource()
            : base()
        {
        }

        public void AddDataMember(ReportDataMember dataMember)
        {
            this.Columns.Add(dataMember);
        }

        /// <summary>
        /// Builds the row in column order. A column the record lacks becomes DBNull. Each present
        /// value is passed through its column's item for conversion. The cast requires every column
        /// to be a ReportDataMember, as AddDataMember ensures.
        /// </summary>
        public void AddDataRecord(ListRecord record)
        {
            Object[] row = new object[this.Columns.Count];
            Object value = null;
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (!record.HasColValue(Columns[i].ColumnName)) { value = DBNull.Value; }
                else
                {
                    value = record.GetColValue(Columns[i].ColumnName);
                    value = ((ReportDataMember)Columns[i]).Item.GetReportMemberValue(value);
                }
                row[i] = value;
            }
            this.Rows.Add(row);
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
        /// Gives the column caption as the display name, or an empty string for an unknown member.
        /// </summary>
        public string GetObjectDisplayName(string dataMember)
        {
            string result = string.Empty;
            if (this.Columns.Contains(dataMember))
            {
                result = this.Columns[dataMember].Caption;
            }
            return result;
        }
        #endregion
    }
}
