/*
 * Serializable BaseObject subclass that adds no members of its own.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Attendance
{
  [Serializable]
  public class MzdovaSlozkaPrimarni : BaseObject
  {
  }
}
