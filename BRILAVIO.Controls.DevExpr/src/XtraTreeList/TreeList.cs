namespace BRILAVIO.Controls.DevExpr.XtraTreeList
{
  public class TreeList : DevExpress.XtraTreeList.TreeList
  {
    /// <summary>
    /// Whether the cells can be edited (the designers of the catering category screens set it).
    /// </summary>
    public bool EditAble
    {
      get { return OptionsBehavior.Editable; }
      set { OptionsBehavior.Editable = value; }
    }

    /// <summary>
    /// The data record of the focused node; null when no node is focused or the record is not a T.
    /// </summary>
    public T GetFocusedRecord<T>() where T : class
    {
      return GetDataRecordByNode(FocusedNode) as T;
    }
  }
}
