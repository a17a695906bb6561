namespace BRILAVIO.Controls.DevExpr.Interface
{
  /// <summary>
  /// An editor whose selection can be cut, copied and pasted through the clipboard.
  /// </summary>
  public interface IClipboardSupport
  {
    void Cut();
    void Copy();
    void Paste();
    void DeleteSelection();
    void SelectAll();
  }
}
