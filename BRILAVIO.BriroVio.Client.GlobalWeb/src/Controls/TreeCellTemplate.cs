/*
 * Tree list cell template that renders one agenda field value as HTML-encoded text. Each cell gets
 * a Literal whose DataBinding handler takes the node's ListRecord and lets the agenda extract the
 * value for the given column item.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class TreeCellTemplate : System.Web.UI.ITemplate
    {
        private AgendaPrvekItem prvekItem;
        private Agenda agenda;
        private string fieldName;

        public TreeCellTemplate(string fieldName, Agenda agenda, AgendaPrvekItem prvekItem)
        {
            this.prvekItem = prvekItem;
            this.fieldName = fieldName;
            this.agenda = agenda;
        }

        #region ITemplate Member

        public void InstantiateIn(System.Web.UI.Control container)
        {
            Literal ltr = new Literal() { ID = fieldName };
            ltr.DataBinding += new EventHandler(ltr_DataBinding);
            container.Controls.Add(ltr);
        }

        private void ltr_DataBinding(object sender, EventArgs e)
        {
            Literal ltr = (Literal)sender;

            // This works only inside a tree list cell whose node data object is a ListRecord; any
            // other container or data object makes a cast throw.
            TreeListDataCellTemplateContainer containerTree = (TreeListDataCellTemplateContainer)ltr.NamingContainer;
            object valueObject = agenda.GetListRecordValue(((ListRecord)((TreeListDataItem)containerTree.DataItem).GetDataObject()), prvekItem);

            // A null value leaves the Literal empty. Other values are converted with ToString and
            // HTML-encoded, so markup in the data shows as text.
            if (valueObject != null)
            {
                ltr.Text = HttpUtility.HtmlEncode(valueObject.ToString());
            }
        }

        #endregion
    }

}
