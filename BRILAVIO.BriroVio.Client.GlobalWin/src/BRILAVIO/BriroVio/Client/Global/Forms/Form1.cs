/*
 * Shows a grid that allows multi-row selection, filled with fifteen Item rows whose single Column
 * value runs from "1" to "15".
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.Global.Forms
{
    public partial class Form1 : frmList
    {
        public Form1()
        {
            InitializeComponent();
            List<Item> testList = new List<Item>();
            // The counter is raised inside the call, so the first item gets "1", the last gets
            // "15", and the loop then stops.
            for (int i = 0; i < 15; ) testList.Add(new Item((++i).ToString()));
            gridControl1.DataSource = testList;
        }
    }

    public class Item
    {
        private string column;
        public string Column { get { return column; } }
        public Item(string column)
        {
            this.column = column;
        }

    }

}
