using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Druh editoru uživatelského sloupce.
    /// </summary>
    public enum UzivatelskySloupecEditorType
    {
        Text, Number, Datetime, Check, Combo, ListCombo
    }

    /// <summary>
    /// Definice uživatelského sloupce (uložená v textu UzivatelskySloupec.Definice): druh editoru,
    /// datový typ a u externího sloupce jeho SELECT.
    /// </summary>
    [Serializable]
    public class UzivatelskySloupecDefinice : BaseObject
    {
        private UzivatelskySloupecEditorType editorType;
        private string editorDataType;
        private bool externi;
        private string externiSelect;
        private string comboItemsSelect;

        public UzivatelskySloupecEditorType EditorType { get { return editorType; } set { if (editorType != value) { editorType = value; PropertyChanged("EditorType"); } } }
        public string EditorDataType { get { return editorDataType; } set { if (editorDataType != value) { editorDataType = value; PropertyChanged("EditorDataType"); } } }
        public bool Externi { get { return externi; } set { if (externi != value) { externi = value; PropertyChanged("Externi"); } } }
        public string ExterniSelect { get { return externiSelect; } set { if (externiSelect != value) { externiSelect = value; PropertyChanged("ExterniSelect"); } } }
        public string ComboItemsSelect { get { return comboItemsSelect; } set { if (comboItemsSelect != value) { comboItemsSelect = value; PropertyChanged("ComboItemsSelect"); } } }
    }
}
