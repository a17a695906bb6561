/*
 * A serializable tree of layout entries: each node holds an identifier, an opaque byte payload and
 * child nodes, so a form can store nested control layouts.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  [Serializable]
  public class FormLayoutDefinition {
    private string identifier;
    private byte[] value;
    private List<FormLayoutDefinition> childLayouts;

    public string Identifier {
      get {
        return identifier;
      }
      set {
        identifier = value;
      }
    }
    public byte[] Value {
      get {
        return value;
      }
      set {
        this.value = value;
      }
    }
    /// <summary>
    /// Created on first read, so callers can add children without null checks; the three-argument
    /// constructor may store null.
    /// </summary>
    public List<FormLayoutDefinition> ChildLayouts {
      get {
        if (childLayouts == null) {
          childLayouts = new List<FormLayoutDefinition>();
        }
        return childLayouts;
      }
      set {
        childLayouts = value;
      }
    }

    public FormLayoutDefinition() { }
    public FormLayoutDefinition(string identifier, byte[] value, List<FormLayoutDefinition> childLayouts) {
      this.identifier = identifier;
      this.value = value;
      this.childLayouts = childLayouts;
    }
    public FormLayoutDefinition(string identifier, byte[] value) : this(identifier, value, null) { }
  }
}
