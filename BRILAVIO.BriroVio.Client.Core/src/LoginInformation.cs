using System;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Způsob přihlášení; jména jednoho způsobu, jak je píší klienti, mají stejnou hodnotu.
    /// </summary>
    public enum LoginType
    {
        UserNamePassword = 0, LoginTypePass = UserNamePassword,
        IdPin = 1, IdPIN = IdPin, LoginTypePIN = IdPin,
        NTUser = 2, AD = NTUser, LoginTypeDomainUser = NTUser,
        Card = 3, CardID = Card,
        FingerPrint = 4
    }

    /// <summary>
    /// Přihlašovací údaje, které klient posílá službě uživatelů (UzivatelClient.LogInUser).
    /// </summary>
    [Serializable]
    public class LoginInformation
    {
        /// <summary>
        /// Jméno, doména a heslo; bez hesla jde o přihlášení aktuálního uživatele Windows (NTUser).
        /// </summary>
        public LoginInformation(string userName, string domainName, string password)
        {
            UserName = userName;
            DomainName = domainName;
            Password = password;
            LogType = password == null ? LoginType.NTUser : LoginType.UserNamePassword;
        }

        /// <summary>
        /// Identifikátor (osobní číslo pro IdPin, číslo karty pro Card) a PIN.
        /// </summary>
        public LoginInformation(string id, string pin, LoginType logType)
        {
            LogType = logType;
            PIN = pin;
            if (logType == LoginType.Card) { Card = id; } else { ID = id; }
        }

        public LoginInformation(byte[] fingerPrint)
        {
            LogType = LoginType.FingerPrint;
            FingerPrint = fingerPrint;
        }

        public LoginType LogType { get; private set; }
        public string UserName { get; private set; }
        public string DomainName { get; private set; }
        public string Password { get; private set; }
        public string ID { get; private set; }
        public string Card { get; private set; }
        public string PIN { get; private set; }
        public byte[] FingerPrint { get; private set; }
    }
}
