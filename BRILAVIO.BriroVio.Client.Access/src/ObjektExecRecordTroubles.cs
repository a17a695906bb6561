/*
 * Reports the duplicate identifiers found when a record is executed. GetErrorDetail returns a
 * fixed key only when duplicates exist. GetEcho lists each duplicate's description.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class ObjektExecRecordTroubles : ExecRecordTroubles
  {
    #region Variables

    private List<Identifikator> duplicityItems;

    #endregion

    #region Contructors

    public ObjektExecRecordTroubles(List<Identifikator> duplicityItems)
    {
      // The list is stored by reference, so later changes by the caller show here.
      this.duplicityItems = duplicityItems;
    }

    #endregion

    #region Properties

    public List<Identifikator> DuplicityItems { get { return duplicityItems; } }

    #endregion

    #region Methods

    public string GetEcho()
    {
      string echo = string.Empty;
      // Each description ends with a newline. Example: two items described A and B give "A\nB\n",
      // and an empty list gives an empty string.
      foreach (Identifikator id in DuplicityItems) { echo += string.Format("{0}\n", id.GetDescription()); }
      return echo;
    }
    public override string GetErrorDetail()
    {
      // Returns a key string, not the echo text. A null or empty list gives an empty string.
      if (duplicityItems != null && duplicityItems.Count > 0) { return "Access_AgendaObjekt_ExecRecordTroublesSolveEcho"; }
      return string.Empty;
    }

    #endregion
  }
}
