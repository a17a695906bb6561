// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the design-time helpers namespace; the editors carry no designers here.
namespace DevExpress.Utils.Design
{
  public class DXCollectionEditorBase : System.ComponentModel.Design.CollectionEditor
  {
    public DXCollectionEditorBase(System.Type type) : base(type) { }
  }
}
