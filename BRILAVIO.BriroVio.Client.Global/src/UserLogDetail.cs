using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Údaje o stanici, ze které se uživatel přihlašuje/odhlašuje; služba je ukládá jako text (ToString).
    /// </summary>
    [Serializable]
    public class UserLogDetail
    {
        private string userName;
        private string computerName;

        public UserLogDetail(string userName, string computerName)
        {
            this.userName = userName;
            this.computerName = computerName;
        }

        public string UserName { get { return userName; } }
        public string ComputerName { get { return computerName; } }

        public override string ToString()
        {
            return string.Format("{0}|{1}", userName, computerName);
        }
    }
}
