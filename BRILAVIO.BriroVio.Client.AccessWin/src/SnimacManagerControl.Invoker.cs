/*
 * Declares two internal delegate types: one takes a message and an Identifikator, the other a
 * Guid.
 */
using System;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    #region Delegates
    internal delegate void ShowFrmEditDelegate(string message, Identifikator identifikator);
    internal delegate void SelectRowDelegate(Guid id);
    #endregion

}
