/*
 * Serializable embedded data pack under the alias "sUzivatele" that loads the Uzivatel list of its
 * parent record, treated as a Role, through RoleService. It mirrors RoleDataPack in the opposite
 * direction and returns an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Client.CoreWeb
{
    [Serializable]
    public class UzivteleDataPack : WebEmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "sUzivatele";
        }

        /// <summary>
        /// idUser is not used. The result depends only on ParentRecord, and a non-null ParentRecord
        /// that is not a Role makes the cast throw.
        /// </summary>
        protected override object LoadData(Guid idUser)
        {
            List<Uzivatel> tempResult = null;

            tempResult = (new RoleService()).GetUzivatele((Role)this.ParentRecord);
            // A null reply from the service becomes an empty list, so callers never receive null.
            if (tempResult == null)
            {
                tempResult = new List<Uzivatel>();
            }

            return tempResult;
        }
    }
}
