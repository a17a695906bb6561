/*
 * Wraps a failure while loading a data pack, keeping the pack's alias and reusing the inner
 * exception's message.
 */
using System;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  public class DataPackDataLoadException : Exception {
    private string dataPackAlias;
    public string DataPackAlias { get { return dataPackAlias; } }
    public DataPackDataLoadException(string dataPackAlias, Exception innerException)
      : base(innerException.Message, innerException) {
      this.dataPackAlias = dataPackAlias;
    }
  }
}
