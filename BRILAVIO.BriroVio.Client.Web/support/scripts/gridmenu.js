// The menus of the lists (MenuGridItemClick, PrePostBackValidGridMenu) and of the edit page (PrePostBackValid,
// ConfirmDeleteMenu); e.item.name is the clicked item's name, e.processOnServer whether it posts back.

// A delete (a list's, a tab's removal) asks first: with no row selected it says so (errSelect), else it asks
// the question.
function MenuGridItemClick(s, e, question, errSelect, kodAgenda) {
	if (e.item.name != 'MI_DELETE' && e.item.name != 'MI_REMOVE')
		return;
	var prefix = s.uniqueId.substring(0, s.uniqueId.lastIndexOf('$') + 1);
	var boxes = document.querySelectorAll('input[name^="' + prefix + '"][name$="$S"]'), selected = 0;
	for (var i = 0; i < boxes.length; i++)
		if (boxes[i].checked)
			selected++;
	if (boxes.length > 0 && selected == 0) {
		alert(errSelect);
		e.processOnServer = false;
	} else if (!confirm(question)) {
		e.processOnServer = false;
	}
}

// A report of the print menu (an item MIP_<report>) opens its print page, whose address the page keeps in
// hdnUniversal under the item's name; it prints the list's selected rows when the user confirms that
// (TXT_CONFIRM_PRINTSEL), else the whole list (hdnPrint: the ids as 'id$$id', or 'all').
function PrePostBackValidGridMenu(s, e) {
	if (e.item.name.indexOf('MIP_') != 0 || !e.processOnServer || !hdnUniversal.Contains(e.item.name))
		return;
	e.processOnServer = false;
	var prefix = s.uniqueId.substring(0, s.uniqueId.lastIndexOf('$') + 1);
	var boxes = document.querySelectorAll('input[name^="' + prefix + '"][name$="$S"]:checked'), ids = [];
	for (var i = 0; i < boxes.length; i++)
		ids.push(boxes[i].value);
	var print = ids.length > 0 && confirm(hdnUniversal.Get('TXT_CONFIRM_PRINTSEL')) ? ids.join('$$') : 'all';
	PopupWindowOpen(hdnUniversal.Get(e.item.name) + '&hdnPrint=' + encodeURIComponent(print), e.item.name, 1000, 700, false);
}

// The edit page's save items (Uložit, Uložit a nový, Uložit a zavřít) put their name under SAVEOPT in hdnEdit
// and click the hidden save button, which posts the editors through their validators.
function PrePostBackValid(s, e) {
	var name = e.item.name;
	if (name != 'MI_SAVE' && name != 'MI_SAVENEW' && name != 'MI_SAVECLOSE')
		return;
	e.processOnServer = false;
	hdnEdit.Set('SAVEOPT', name);
	btnSave.DoClick();
}

// The edit page's delete asks first.
function ConfirmDeleteMenu(s, e, question) {
	if (e.item.name == 'MI_DELETE' && e.processOnServer && !confirm(question))
		e.processOnServer = false;
}

// An activity's storno (the edit page's item MI_STORNO) asks first, then for the reason, which its prompt's
// button posts.
function ObjektCinnostStorno(e, question) {
	e.processOnServer = false;
	if (confirm(question))
		popupStornoPromt.Show();
}

// A person's identifiers tab: removing an identifier and reporting it lost ask first.
function ObjektIdentifikatorOdebrat(e, question) {
	if (!confirm(question))
		e.processOnServer = false;
}

function ObjektIdentifikatorZtracen(e, question) {
	if (!confirm(question))
		e.processOnServer = false;
}
