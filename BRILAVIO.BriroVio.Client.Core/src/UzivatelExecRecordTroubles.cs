/*
 * Serializable trouble descriptions returned when saving or deleting users and user-defined
 * columns. Each holds the flags or strings given to its constructor. GetErrorDetail maps them to a
 * single resource key, or to an empty string when nothing applies.
 */
using System;

using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Potíže při uložení/smazání uživatele: duplicitní login, zakázané znaky v loginu, smazání sebe
    /// sama nebo systémového uživatele. GetErrorDetail vrací klíč textu (s místem pro login/znaky).
    /// </summary>
    [Serializable]
    public class UzivatelExecRecordTroubles : ExecRecordTroubles
    {
        private string duplicityLoginName;
        private bool selfDelete;
        private string wrongChars;
        private bool systemUser;

        public UzivatelExecRecordTroubles(string duplicityLoginName, bool selfDelete, string wrongChars)
        {
            this.duplicityLoginName = duplicityLoginName;
            this.selfDelete = selfDelete;
            this.wrongChars = wrongChars;
        }

        /// <summary>
        /// Sets only the system-user flag; the login, self-delete and character fields stay null or
        /// false.
        /// </summary>
        public UzivatelExecRecordTroubles(bool systemUser)
        {
            this.systemUser = systemUser;
        }

        public string DuplicityLoginName { get { return duplicityLoginName; } }
        public string WrongChars { get { return wrongChars; } }

        /// <summary>
        /// Checks run in a fixed priority and the first hit wins: system user, self-delete, wrong
        /// characters, then duplicate login. For example, selfDelete true together with a set
        /// duplicityLoginName yields the self-delete key. Empty strings count as absent, the same
        /// as null.
        /// </summary>
        public override string GetErrorDetail()
        {
            if (systemUser) { return "Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSystemUser"; }
            if (selfDelete) { return "Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSelfDelete"; }
            if (!string.IsNullOrEmpty(wrongChars)) { return "Core_AgendaUzivatel_ExecRecordTroublesSolveEchoWrongChars"; }
            if (!string.IsNullOrEmpty(duplicityLoginName)) { return "Core_AgendaUzivatel_ExecRecordTroublesSolveEcho"; }
            return string.Empty;
        }
    }

    /// <summary>
    /// Potíže při uložení uživatelského sloupce: jeho SELECT nejde provést.
    /// </summary>
    [Serializable]
    public class UzivatelskySloupecExecRecordTroubles : ExecRecordTroubles
    {
        private bool wrongSql;

        public UzivatelskySloupecExecRecordTroubles(bool wrongSql)
        {
            this.wrongSql = wrongSql;
        }

        public override string GetErrorDetail()
        {
            // A false flag gives an empty string.
            return wrongSql ? "Core_AgendaUzivatelskySloupec_ExecRecordTroublesSolveEchoWrongSQL" : string.Empty;
        }
    }
}
