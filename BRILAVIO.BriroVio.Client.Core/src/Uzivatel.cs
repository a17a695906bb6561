/*
 * Serializable edit record for an application user: display name, login, password and its
 * confirmation copy, and flags for domain authentication, auto-login and blocking. It also holds
 * an optional validity window and an optional system user type. Every setter raises
 * PropertyChanged only when the new value differs from the stored one, and the display name serves
 * as the record description.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Uživatel aplikace (agenda 4).
    /// </summary>
    [Serializable]
    public class Uzivatel : EditRecord
    {
        public const int AgendaId = 4;

        private string jmeno;
        private string login;
        private string password;
        private string passwordCheck;
        private bool overovani_NT;
        private DateTime? platnostOd;
        private DateTime? platnostDo;
        private bool autoLogin;
        private bool blokace;
        private UzivatelTypSystem? systemTyp;

        public Uzivatel(Guid id) : base(AgendaId, id) { }

        public Uzivatel(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        public string Jmeno { get { return jmeno; } set { if (jmeno != value) { jmeno = value; PropertyChanged("Jmeno"); } } }
        public string Login { get { return login; } set { if (login != value) { login = value; PropertyChanged("Login"); } } }
        public string Password { get { return password; } set { if (password != value) { password = value; PropertyChanged("Password"); } } }
        /// <summary>
        /// Kept as a separate field with its own notification; nothing in this class compares it
        /// with Password.
        /// </summary>
        public string PasswordCheck { get { return passwordCheck; } set { if (passwordCheck != value) { passwordCheck = value; PropertyChanged("PasswordCheck"); } } }
        public bool Overovani_NT { get { return overovani_NT; } set { if (overovani_NT != value) { overovani_NT = value; PropertyChanged("Overovani_NT"); } } }
        /// <summary>
        /// Nullable dates compare with lifted !=, so a change between null and a date, or between
        /// two different dates, raises the notification, while null to null does not.
        /// </summary>
        public DateTime? PlatnostOd { get { return platnostOd; } set { if (platnostOd != value) { platnostOd = value; PropertyChanged("PlatnostOd"); } } }
        public DateTime? PlatnostDo { get { return platnostDo; } set { if (platnostDo != value) { platnostDo = value; PropertyChanged("PlatnostDo"); } } }
        public bool AutoLogin { get { return autoLogin; } set { if (autoLogin != value) { autoLogin = value; PropertyChanged("AutoLogin"); } } }
        public bool Blokace { get { return blokace; } set { if (blokace != value) { blokace = value; PropertyChanged("Blokace"); } } }
        /// <summary>
        /// Null means no system type is set; the lifted comparison treats null and any enum value
        /// as different.
        /// </summary>
        public UzivatelTypSystem? SystemTyp { get { return systemTyp; } set { if (systemTyp != value) { systemTyp = value; PropertyChanged("SystemTyp"); } } }

        /// <summary>
        /// Returns null when Jmeno is unset.
        /// </summary>
        public override string GetDescription()
        {
            return Jmeno;
        }
    }
}
