/*
 * Holds fingerprint data: an optional validity range, a block flag and the list of fingerprint
 * items. The parameterless constructor gives an open range and an unblocked state.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class OsobaOtisky : BaseObject
  {
    public DateTime? PlatnostOd { get; set; }
    public DateTime? PlatnostDo { get; set; }
    public bool Blokace { get; set; }
    public List<FingerMarkItem> FingerMarkItems { get; set; }

    public OsobaOtisky() : this(null, null, false) { }
    public OsobaOtisky(DateTime? platnostOd, DateTime? platnostDo, bool blokace)
    {
      PlatnostOd = platnostOd;
      PlatnostDo = platnostDo;
      Blokace = blokace;
      // Every constructor starts with an empty list rather than null. The public setter can still
      // replace it.
      FingerMarkItems = new List<FingerMarkItem>();
    }
  }
}
