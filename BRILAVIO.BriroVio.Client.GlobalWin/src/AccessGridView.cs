/*
 * Per-control state for AccessGridView: a link to its Access parent, a GGlobal, and lists of
 * checked OsobyText, VozidlaText and TrvSeznamFunkci items with their IDs.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using BRILAVIO.BriroVio.Client.Data;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public partial class AccessGridView : BaseControl
  {
    #region struktury

    /// <summary>
    /// Uroven is nullable, so an entry can exist without a level.
    /// </summary>
    public struct TrvSeznamFunkci
    {
      public string Funkce;
      public string Popis;
      public int? Uroven;
    }

    #endregion

    #region proměnné a property

    private Access _parent;

    private GGlobal globalMod;

    // kolekce osob "checkobš"
    private List<OsobyText> checkOsobVyhledat;
    private List<int> checkOsobVse;

    // kolekce vozidel 
    private List<VozidlaText> checkVozidleVyhledat;

    // kolekce funkci "checkobš" POZOR, ČÍSLO
    private List<TrvSeznamFunkci> checkSeznamFunkci;
    /// <summary>
    /// Element type int? lets null IDs sit in the list.
    /// </summary>
    private List<int?> checkIDSeznamFunkci;

    private int? MojeFunkceID;
    private int? MojeOsobaID;
    #endregion
  }
}
