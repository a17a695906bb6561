/*
 * Static lookup from attribute type codes to grid column type codes, filled once in the static
 * constructor.
 */
namespace BRILAVIO.BriroVio.Client.BaseObjects {
  using System.Collections.Generic;

  public static class TypeConvert {
    private static Dictionary<int, int> gridTypes;
    public static Dictionary<int, int> GridTypes { get { return gridTypes; } }
    static TypeConvert() {
      gridTypes = new Dictionary<int, int>();
      gridTypes.Add((int)Enums.EAttrTyp.INT, (int)Enums.EGridType.NUMBER);
      gridTypes.Add((int)Enums.EAttrTyp.STRING, (int)Enums.EGridType.STRING);
      gridTypes.Add((int)Enums.EAttrTyp.BOOLEAN, (int)Enums.EGridType.BOOLEAN);
      gridTypes.Add((int)Enums.EAttrTyp.DECIMAL, (int)Enums.EGridType.DECIMAL);
      gridTypes.Add((int)Enums.EAttrTyp.DATETIME, (int)Enums.EGridType.DATETIME);
      // IDUSER maps to 0 rather than to a named grid type; the other codes, ZMENA and TABLECODE
      // among them, map to EGridType values.
      gridTypes.Add((int)Enums.EAttrTyp.IDUSER, 0);
      gridTypes.Add((int)Enums.EAttrTyp.ZMENA, (int)Enums.EGridType.NUMBER);
      gridTypes.Add((int)Enums.EAttrTyp.TABLECODE, (int)Enums.EGridType.NUMBER);
    }
  }
}
