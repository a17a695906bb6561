/*
 * Enumerates the three service operations a command-line argument can select.
 */
using System;

namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    public enum ServiceOperation
    {
        Install = 0,
        Uninstall = 1,
        Console = 2
    }
}
