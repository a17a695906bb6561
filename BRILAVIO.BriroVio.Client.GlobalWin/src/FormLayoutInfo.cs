using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.GlobalWin;

/// <summary>
/// Reprezentuje informace o formulari, ktere se pouzivaji pro identifikaci XML formularu v konfiguraci
/// a zaroven nesou informace pro ovladani formulare
/// </summary>
public class FormLayoutInfo
{
	/// <summary>
	/// Typ identifikace formulare - formular je spojen s agendou (<see cref="Agenda"/>) nebo je samostatny (namespace formulare)
	/// </summary>
	private FormLayoutType layoutType;
	/// <summary>
	/// Built once by CreateInfoIdentifier and cached. Agenda, List, History and Type are fixed
	/// after construction, so the cached value stays valid.
	/// </summary>
	private string infoIdentifier;
	private Agenda agenda;
	private bool list;
	private bool history;
	private DevExpress.XtraBars.BarSubItem formLayoutBarItem;
	private BarButtonItem barItemAddToCustom;
	private Type type;

	/// <summary>
	/// Priznak zmeny rozlozeni formulare, pouziva se pri ukladani konfigurace
	/// </summary>
	public bool Change { get; set; }

	/// <summary>
	/// Typ identifikace formulare - formular je spojen s agendou (<see cref="Agenda"/>) nebo je samostatny (namespace formulare)
	/// </summary>
	public FormLayoutType LayoutType { get { return layoutType; } }

    /// <summary>
    /// Unikatni identifikátor formuláře
    /// </summary>
    public string HelpIdentifier
    {
        get 
        {
            // Namespace forms use the full type name. Agenda forms use a number in which the
            // thousands digit encodes the form kind.
            if (this.LayoutType == FormLayoutType.NameSpace)
                return this.Type.ToString();
            // For example, KodAgenda 5 gives 1005 for a plain dialog, 2005 when List is set, and
            // 3005 when History is set.
            int nShort = 0;
            // cislo / 1000: 1 = puvodni dialog, 2 = Seznam, 3 = Historie
            nShort += 1000;
            nShort += Convert.ToInt16(this.List) * 1000;
            nShort += Convert.ToInt16(this.History) * 2000;
            nShort += (int)(this.Agenda.KodAgenda);
            return nShort.ToString();
        }
    }

	public Agenda Agenda { get { return agenda; } }

	public bool List { get { return list; } }

	public bool History { get { return history; } }

	public BarSubItem FormLayoutBarItem { get { return formLayoutBarItem; } }

	public BarButtonItem BarItemAddToCustom
	{
		get { return barItemAddToCustom; }
		set
		{
			if (barItemAddToCustom == value)
				return;

			barItemAddToCustom = value;
			// The button is enabled only while a layout to apply is set. Assigning the button
			// syncs its state right away.
			if (barItemAddToCustom != null)
				barItemAddToCustom.Enabled = LayoutForApplyId != null;
		}
	}
    private Guid? layoutForApplyId = null;

	public Guid? LayoutForApplyId
	{
		get { return layoutForApplyId; }
		set
		{
			layoutForApplyId = value;
			// Keeps the button state in step with this value whenever the id changes.
			if (barItemAddToCustom != null)
				barItemAddToCustom.Enabled = LayoutForApplyId != null;
		}
	}

	public Type Type { get { return type; } }

	public FormLayoutInfo(Agenda agenda, bool list, bool history, BarSubItem formLayoutBarItem)
		: this(agenda, list, history, formLayoutBarItem, null)
	{

	}

	public FormLayoutInfo(Agenda agenda, bool list, bool history, BarSubItem formLayoutBarItem, Guid? layoutForApplyId)
	{
		Change = false;
		this.agenda = agenda;
		this.list = list;
		this.history = history;
		layoutType = FormLayoutType.Agenda;
		this.formLayoutBarItem = formLayoutBarItem;
		// Assigned through the property. No button is set yet at this point, so it only stores the
		// id.
		LayoutForApplyId = layoutForApplyId;
	}

	public FormLayoutInfo(Type type)
	{
		Change = false;
		this.type = type;
		// Namespace forms have no Agenda. HelpIdentifier and CreateInfoIdentifier read Type for
		// them.
		layoutType = FormLayoutType.NameSpace;
	}

	public string Identifier
	{
		get
		{
			if (infoIdentifier == null)
				infoIdentifier = CreateInfoIdentifier();
			return infoIdentifier;
		}
	}

	public string FormOptionIdentifier
	{
		get
		{
            var sz = FormManager.ObjectFM.ScreenBounds;
			// Adds the screen size so that stored form options are kept per resolution, for
			// example "<Identifier> [1920|1080]".
			return string.Format("{0} [{1}|{2}]", Identifier, sz.Width, sz.Height);
		}
	}

	private string CreateInfoIdentifier()
	{
		string layout = string.Empty;
		if (LayoutType == FormLayoutType.NameSpace)
			layout = string.Format("{0} [{1}]", LayoutType.ToString(), Type.ToString());
		if (LayoutType == FormLayoutType.Agenda)
			layout = string.Format("{0} [{1}|{2}|{3}]", LayoutType.ToString(), Agenda.KodAgenda.ToString(), "L" + Convert.ToInt16(List).ToString(), "H" + Convert.ToInt16(History).ToString());
		return layout;
	}

	/// <summary>
	/// vraci identifikator formulare
	/// </summary>
	public override string ToString()
	{
		return Identifier;
	}
}
