/*
 * An aliased list of rows, each a dictionary from column key to value; rows are appended with
 * AddItem, and one column can be pulled across all rows with GetValues.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  /// <summary>
  /// obsahuje datovy list a informace, ktere datove prvky tvori list vcetne jejich aliasu
  /// </summary>
  [Serializable]
  public class ListDataPackRecord {
    private string alias;
    private List<Dictionary<string, Object>> data;
    
    public ListDataPackRecord(string alias) {
      this.alias = alias;
      data = new List<Dictionary<string, object>>();
    }

    public string Alias {
      get { return alias; }
    }
    public List<Dictionary<string, Object>> Data {
      get {
        if (data == null) { 
          data = new List<Dictionary<string, object>>(); 
        }
        return data;
      }
      set { data = value; }
    }

    public void AddItem(Dictionary<string, Object> item) {
      Data.Add(item);
    }
    /// <summary>
    /// Rows lacking the key are skipped rather than contributing null, so the result may be shorter
    /// than Data; a stored null value is still included.
    /// </summary>
    public List<Object> GetValues(string key) {
      List<Object> valuesList = new List<object>();
      foreach (Dictionary<string, object> item in Data) {
        if (item.ContainsKey(key)) {
          valuesList.Add(item[key]);
        }
      }
      return valuesList;
    }
  }
}
