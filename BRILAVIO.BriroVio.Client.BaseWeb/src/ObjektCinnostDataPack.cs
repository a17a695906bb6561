/*
 * Loads the ObjektCinnost rows of a parent record that is an OrganizacniStruktura, an Osoba or a
 * Vozidlo, each through that type's service cast to its client. It applies the same
 * at-least-one-row check as the CinnostObjekt pack before saving. A small client class exposes the
 * same alias.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.BaseWeb
{
	[Serializable]
	public class ObjektCinnostDataPack : WebEmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "ObjektCinnost";
		}

        protected override object LoadData(Guid idUser)
        {
            List<ObjektCinnost> l = null;
            // The three type checks are separate ifs. A parent of none of these types leaves l
            // null, and LoadData returns null.
            if (ParentRecord is OrganizacniStruktura)
                l = ((OrganizacniStrukturaClient)(new OrganizacniStrukturaService())).GetCinnosti((OrganizacniStruktura)ParentRecord);
            if (ParentRecord is Osoba)
                l = ((OsobaClient)(new OsobaService())).GetCinnosti((Osoba)ParentRecord);
            if (ParentRecord is Vozidlo)
                l = ((VozidloClient)(new VozidloService())).GetCinnosti((Vozidlo)ParentRecord);
            return l;
        }

        public bool ValidateData()
        {
            if (Valid())
                return true;
            else
            {
                // Reuses the CinnostObjekt count message key for this pack.
                GlobalWeb.Controls.WebMessageBox.Show(WebResourceManager.GetString(@"Base_Validation_CinnostObjekt_Count"));
                return false;
            }

        }

        /// <summary>
        /// A new parent needs a non-null, non-empty list. An existing parent passes when Data is
        /// null and fails only on an empty list.
        /// </summary>
        private bool Valid()
        {
            // ted kontroluju jestli je alespon jeden zastupce
            if (ParentRecord.IsNew)
            {
                if (Data == null)
                    return false;
                if (((List<ObjektCinnost>)Data).Count == 0)
                    return false;
            }
            else
            {
                if (Data != null)
                {
                    if (((List<ObjektCinnost>)Data).Count == 0)
                        return false;
                }
            }
            return true;
        }
	}


    public class ObjektCinnostPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "ObjektCinnost";
        }
    }

}
