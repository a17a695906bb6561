/*
 * Holds the settings of one list search field, such as caption, field name, column type, entered
 * value, matching options and editor. It only stores them, with no logic.
 */
using System;
using DevExpress.Data;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class ListSearchCondition
    {
        #region Properties

        #region public

        public string Name { get; set; }
        public string Caption { get; set; }
        public UnboundColumnType Type { get; set; }
        public string Value { get; set; }
        public string FieldName { get; set; }
        public bool AllWordsOnly { get; set; }
        public bool CaseSensitive { get; set; }
        public bool DateOnly { get; set; }
        public bool SearchDirection { get; set; }
        public object ColumnEdit { get; set; }


        #endregion

        #endregion
    }

}
