/*
 * Contract for controls that save and restore their layout as a FormLayoutDefinition under an
 * identifier.
 */
namespace BRILAVIO.Controls.DevExpr.Interface {
  using BRILAVIO.BriroVio.Client.BaseObjects;

  public interface ILayoutControlLoadSave {
    FormLayoutDefinition GetLayout();
    void SetLayout(FormLayoutDefinition layoutDefinition);
    string GetLayoutIdentifier();
  }
}
