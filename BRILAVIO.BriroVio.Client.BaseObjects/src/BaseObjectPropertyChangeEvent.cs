/*
 * Signature for handlers told that one property of a BaseObject changed.
 */
namespace BRILAVIO.BriroVio.Client.BaseObjects {
  public delegate void BaseObjectPropertyChangeEvent(BaseObject sender, BaseObjectPropertyChangedEventArgs e);
}
