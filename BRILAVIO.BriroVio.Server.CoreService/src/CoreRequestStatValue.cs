/*
 * Supplies core module statistics: a fixed map of parameter names lists the values it can report,
 * and AktualniHodnota returns each value as a string by calling the matching service.
 */
using System.Collections.Generic;

using BRILAVIO.BriroVio.Server;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.CoreService
{
  class CoreRequestStatValue : IAgendaRequestStatValue
  {
    BaseDataAccess dataAccess;
    string moduleName;
    private Dictionary<string, bool> parameters;

    public CoreRequestStatValue()
      : this(BaseDataAccess.DataAccess)
    {
    }

    public CoreRequestStatValue(BaseDataAccess dataAccess)
    {
      this.dataAccess = dataAccess;
      moduleName = "Core";
      // Only RoleCount and UserCount are registered, with flags false and true respectively.
      parameters = new Dictionary<string, bool>();
      parameters.Add("RoleCount", false);
      parameters.Add("UserCount", true);
    }

    public Dictionary<string, bool> Parameters
    {
      get { return parameters; }
    }

    public string ModuleName
    {
      get { return moduleName; }
    }

    /// <summary>
    /// Returns the role count or user count as text, and null for any other name; for example,
    /// "RoleCount" with three roles in the Role table gives "3".
    /// </summary>
    public string AktualniHodnota(string paramName)
    {
      switch (paramName)
      {
        case "RoleCount":
          return new RoleService().GetRoleCount();
        case "UserCount":
          return new UzivatelService().GetUserCount();
        default:
          return null;
      }
    }
  }
}
