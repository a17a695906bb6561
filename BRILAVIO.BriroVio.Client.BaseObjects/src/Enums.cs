namespace BRILAVIO.BriroVio.Client.BaseObjects {
  /// <summary>
  /// Type codes that TypeConvert maps: attribute (column) types to grid column types.
  /// The grid type numbers are those of the grid's unbound column types, which the callers cast them to.
  /// </summary>
  public static class Enums {
    public enum EAttrTyp { INT = 1, STRING = 2, BOOLEAN = 3, DECIMAL = 4, DATETIME = 5, IDUSER = 6, ZMENA = 7, TABLECODE = 8 }
    public enum EGridType { NUMBER = 1, DECIMAL = 2, DATETIME = 3, STRING = 4, BOOLEAN = 5 }
  }
}
