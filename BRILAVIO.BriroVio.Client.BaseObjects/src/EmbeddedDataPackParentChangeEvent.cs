/*
 * Signature for handlers told that a data pack's parent record changed.
 */
using System;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  public delegate void EmbeddedDataPackParentChangeEvent(EmbeddedDataPack sender, EventArgs e);
}
