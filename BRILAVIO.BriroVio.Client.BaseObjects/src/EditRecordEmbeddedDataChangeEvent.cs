/*
 * Event signature and arguments that tell an EditRecord's listeners which embedded data pack
 * changed; EditRecord raises it after one of its packs reports new data.
 */
using System;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  public delegate void EditRecordEmbeddedDataChangeEvent(EditRecord sender, EditRecordEmbeddedDataChangeEventArgs e);

  public class EditRecordEmbeddedDataChangeEventArgs : EventArgs {
    private EmbeddedDataPack dataPack;
    public EmbeddedDataPack DataPack { get { return dataPack; } }

    public EditRecordEmbeddedDataChangeEventArgs(EmbeddedDataPack dataPack) {
      this.dataPack = dataPack;
    }
  }
}
