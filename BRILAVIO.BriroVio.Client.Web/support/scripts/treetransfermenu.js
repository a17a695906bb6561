// The menu of a tree list picker (TransferAgenda.aspx): a delete of the focused node asks first.
function MenuGridItemClick(s, e, question, errSelect, kodAgenda) {
	if (e.item.name == 'MI_DELETE' && !confirm(question))
		e.processOnServer = false;
}
