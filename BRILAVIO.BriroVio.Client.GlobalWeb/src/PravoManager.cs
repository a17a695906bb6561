/*
 * Checks rights and licences before a page shows an agenda or a record, and sends the user to an
 * error page when a check fails. Each failed condition calls RedirectError. RedirectError picks
 * the full or simple error page and its type parameter, then redirects through the response on a
 * normal request or through the DevExpress callback redirect during a callback.
 */
using System;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public static class PravoManager
    {
        /// <summary>
        /// The overloads without simplePage send failures to the full error page.
        /// </summary>
        public static void CheckPravoWithLock(Agenda agenda, System.Guid idUser, System.Web.UI.Page page)
        {
            CheckPravoWithLock(agenda, idUser, page, false);
        }

        public static void CheckPravoWithLock(EditRecord record, System.Guid idUser, System.Web.UI.Page page)
        {
            CheckPravoWithLock(record, idUser, page, false);
        }

        public static void CheckPravoWithLock(Agenda agenda, System.Guid idUser, System.Web.UI.Page page, bool simplePage)
        {
            // The right items are reloaded first. If that fails, the error type is LoadPravo,
            // which maps to an error page without a type parameter.
            if (!agenda.ReSelectPravoApplyItems())
            {
                RedirectError(page, PravoManagerErrorType.LoadPravo, simplePage);
            }
            // Anything other than an explicit true for the modify right fails this check.
            if (agenda.GetPravoApplyType(OptionTypeAgenda.AgModifyAgenda) != true)
            {
                RedirectError(page, PravoManagerErrorType.PravoAgenda, simplePage);
            }
            // A missing licence for the agenda code uses the same error type as a missing right.
            if (!(LicenceManager.ObjectLM.CheckLicenceForAgenda(agenda.KodAgenda)))
            {
                RedirectError(page, PravoManagerErrorType.PravoAgenda, simplePage);
            }
        }

        public static void CheckPravoWithLock(EditRecord record, System.Guid idUser, System.Web.UI.Page page, bool simplePage)
        {
            // Only records of the three action agendas are checked. Records of any other agenda
            // return at once, without a licence or object check.
            switch ((KodAgenda)record.IdAgenda)
            {
                case KodAgenda.AkceDoklad:
                case KodAgenda.AkceFolder:
                case KodAgenda.AkceSchema:
                    break;
                default:
                    return;
            }
            if (!(LicenceManager.ObjectLM.CheckLicenceForAgenda((KodAgenda)record.IdAgenda)))
            {
                RedirectError(page, PravoManagerErrorType.PravoAgenda, simplePage);
            }
            // The service resolves object rights for this user and record. A result that does not
            // allow showing the record leads to the PravoEdit error page.
            var objektPravoService = new ObjektPravoService();
            ObjektPravoResult proResult = objektPravoService.GetObjektPravoResult(idUser, record);
            if (!proResult.OptionShow)
            {
                RedirectError(page, PravoManagerErrorType.PravoEdit, simplePage);
            }
        }

        public static void RedirectError(System.Web.UI.Page page, PravoManagerErrorType type, bool simplePage)
        {
            string errorUrl = simplePage ? GetSimpleRefreshUrl(type) : GetRefreshUrl(type);
            // During a DevExpress callback, the redirect goes through
            // ASPxWebControl.RedirectOnCallback instead of Response.Redirect.
            if (!page.IsCallback)
            {
                page.Response.Redirect(errorUrl);
            }
            else
            {
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback(errorUrl);
            }
        }

        /// <summary>
        /// On the full error page, PravoAgenda maps to type=0 and PravoEdit to type=1. Every other
        /// type, such as LoadPravo, gets no type parameter.
        /// </summary>
        private static string GetRefreshUrl(PravoManagerErrorType type)
        {
            switch (type)
            {
                case PravoManagerErrorType.PravoAgenda:
                    return "~/ErrorPage.aspx?type=0";
                case PravoManagerErrorType.PravoEdit:
                    return "~/ErrorPage.aspx?type=1";
                default:
                    return "~/ErrorPage.aspx";
            }
        }

        /// <summary>
        /// Same mapping as GetRefreshUrl, but for the simple error page.
        /// </summary>
        private static string GetSimpleRefreshUrl(PravoManagerErrorType type)
        {
            switch (type)
            {
                case PravoManagerErrorType.PravoAgenda:
                    return "~/ErrorPageSimple.aspx?type=0";
                case PravoManagerErrorType.PravoEdit:
                    return "~/ErrorPageSimple.aspx?type=1";
                default:
                    return "~/ErrorPageSimple.aspx";
            }
        }
    }

}
