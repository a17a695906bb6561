using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Systémový uživatel, pod nímž se záznam zakládá (SystemTyp uživatele).
    /// </summary>
    public enum UzivatelTypSystem
    {
        SystemovyUzivatel = 1,
        ImpExp = 2
    }

    /// <summary>
    /// Systémoví uživatelé (Uzivatel.SystemTyp): pevná id, pod nimiž je zakládá schéma serveru.
    /// </summary>
    public static class SystemUsers
    {
        public static Guid GetSystemUserId(UzivatelTypSystem typ)
        {
            return new Guid(string.Format("00000000-0000-0000-0000-{0:D12}", (int)typ));
        }

        public static bool ContainsId(Guid id)
        {
            foreach (UzivatelTypSystem typ in Enum.GetValues(typeof(UzivatelTypSystem)))
            {
                if (GetSystemUserId(typ) == id)
                    return true;
            }
            return false;
        }
    }
}
