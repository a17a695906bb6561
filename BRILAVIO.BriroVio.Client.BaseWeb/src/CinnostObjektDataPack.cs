/*
 * Loads the CinnostObjekt rows of a parent Cinnost record and checks them before saving. The check
 * requires at least one row for a new parent, and a localized message is shown when it fails. A
 * second small class exposes the same alias for the client side of the pack.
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
	public class CinnostObjektDataPack : WebEmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "CinnostObjekt";
		}

        protected override object LoadData(Guid idUser)
        {
            List<CinnostObjekt> l = null;
            // The service is cast to its client type and asked for the parent's rows. The parent
            // must be a Cinnost, since any other record type makes the cast throw.
            l = ((CinnostClient)(new CinnostService())).GetObjekty((Cinnost)ParentRecord);
            return l;
        }

        /// <summary>
        /// Returns true when Valid passes. Otherwise it shows the
        /// Base_Validation_CinnostObjekt_Count message and returns false.
        /// </summary>
        public bool ValidateData()
        {
            if (Valid())
                return true;
            else
            {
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
                if (((List<CinnostObjekt>)Data).Count == 0)
                    return false;
            }
            else
            {
                if (Data != null)
                {
                    if (((List<CinnostObjekt>)Data).Count == 0)
                        return false;
                }
            }           
            return true;
        }
	}


    public class CinnostObjektPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "CinnostObjekt";
        }
    }


}
