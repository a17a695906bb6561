/*
 * Holds a monitoring record under the Monitor agenda code, carrying a list of device-manager info
 * entries. The list is created on first read, so callers can add to it without a null check. The
 * description starts from an empty string and is finished by SpecialDescription.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
  /// <summary>
  /// The monitoring record, of kind (int)KodAgenda.Monitor. It holds a list of SpravceZarizeniInfo
  /// entries.
  /// </summary>
  [Serializable]
  public class Monitor : EditRecord
  {
    #region Variables

    private List<SpravceZarizeniInfo> spravceZarizeniInfoList;

    #endregion

    #region Properties

    public List<SpravceZarizeniInfo> SpravceZarizeniInfoList
    {
      get
      {
        // Lazy creation means the getter never returns null. Even after the setter stores null,
        // the next read creates a new empty list.
        if (spravceZarizeniInfoList == null) { spravceZarizeniInfoList = new List<SpravceZarizeniInfo>(); }
        return spravceZarizeniInfoList;
      }
      // Replacing the list raises no PropertyChanged.
      set { spravceZarizeniInfoList = value; }
    }


    #endregion

    #region Contructors

    public Monitor(Guid id) : base((int)KodAgenda.Monitor, id) { OnConstructor(); }
    public Monitor(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : base((int)KodAgenda.Monitor, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

    #endregion

    #region GetDescription

    public override string GetDescription()
    {
      // No record field feeds the description, so SpecialDescription receives an empty string.
      string description = string.Format("");
      return SpecialDescription(description);
    }

    #endregion
  }
}
