/*
 * Pairs two identifier lists, the assigned and the unassigned ones. It stores them exactly as
 * passed and exposes them read-only.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class ObjektIdentifikator : BaseObject
  {
    #region Variables

    private List<Identifikator> identifikatoryPrirazene;
    private List<Identifikator> identifikatoryNeprirazene;

    #endregion

    #region Properties

    public List<Identifikator> IdentifikatoryPrirazene { get { return identifikatoryPrirazene; } }
    public List<Identifikator> IdentifikatoryNeprirazene { get { return identifikatoryNeprirazene; } }

    #endregion

    #region Contructors

    public ObjektIdentifikator(List<Identifikator> identifikatoryPrirazene, List<Identifikator> identifikatoryNeprirazene) 
    {
      // Both lists are kept by reference, so the caller and this object share the same list
      // instances.
      this.identifikatoryPrirazene = identifikatoryPrirazene;
      this.identifikatoryNeprirazene = identifikatoryNeprirazene;
      OnConstructor();
    }

    #endregion
  }
}
