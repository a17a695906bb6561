/*
 * Builds a parenthesised, quoted list of a user's role ids as text, for use in a query condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CoreService
{
  public class CoreSupportService
  {
    public string GetActualRoleIDs(Uzivatel uzivatel)
    {
      //v pripade prazdneho seznamu naplname fiktivni hodnotou
      string result = "('00000000-0000-0000-0000-000000000000";

      List<Guid>  roleGuids = new List<Guid>();
      // Roles already loaded on the user under the "sRole" alias are used first; only when that
      // pack or its data is missing are they read through UzivatelService.
      EmbeddedDataPack dataRole = ((EditRecord)uzivatel).EmbeddedDataPacks.Where(dp => dp.PrvekAlias == "sRole").FirstOrDefault();

      if (dataRole != null && dataRole.Data != null)
      {
        roleGuids = ((List<Role>)dataRole.Data).Select(role => role.IdRecord).ToList();
      }
      else
      {
        roleGuids = new UzivatelService().GetRole(uzivatel).Select(role => role.IdRecord).ToList();
      }
      //priprava retezce
      foreach (Guid idRole in roleGuids)
      {
        // Each id is appended after a "','" separator and the list is closed with "')", so a
        // single role G gives ('<leading value>','G').
        result += ("','" + idRole.ToString());
      }
      result += ("')");
      return result;
    }
  }
}
