using System;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Přihlášený uživatel webu tam, kde prvek nemá stránku po ruce.
    /// </summary>
    public static class WebUser
    {
        public static Guid IdUser
        {
            get { return new WebDataService.SessionHandler().IdUser; }
        }
    }
}
