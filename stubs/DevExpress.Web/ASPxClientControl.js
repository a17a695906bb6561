// Stand-in for the DevExpress ASP.NET control library's client side (not served by any registry), written from
// the calling code: ASPxWebControl registers this script and, for each control with a ClientInstanceName or
// client events, an ASPxClientControl under that name, which is also the `s` of its events. The events run on
// the rendered HTML: Init on load, Click, ItemClick (a menu link), ButtonClick (a button of a button edit) and
// the value changes; a click posts back as the control does unless its event sets e.processOnServer = false.
var ASPxClientControls = [];

function ASPxClientControl(id, uniqueId, name, events) {
	var self = this, el = document.getElementById(id);
	this.uniqueId = uniqueId;
	this.events = events;
	this.element = el;
	if (name)
		window[name] = this;
	ASPxClientControls.push(this);
	if (!el)
		return;
	el.addEventListener('click', function (ev) { self.OnClick(ev); }, true);
	// capture: runs before an editor's own onchange post-back
	el.addEventListener('change', function () {
		var names = ['TextChanged', 'ValueChanged', 'NumberChanged', 'DateChanged', 'CheckedChanged', 'SelectedIndexChanged', 'SelectionChanged'];
		for (var i = 0; i < names.length; i++)
			self.Raise(names[i], {});
	}, true);
}

ASPxClientControl.prototype = {
	Raise: function (name, e) {
		if (this.events[name])
			this.events[name](this, e);
		return e;
	},
	OnClick: function (ev) {
		var t = ev.target, e = { processOnServer: true }, prefix = this.uniqueId + '$B';
		if (this.events.ButtonClick && t.name && t.name.indexOf(prefix) == 0) {
			e.buttonIndex = parseInt(t.name.substring(prefix.length), 10);
			this.Raise('ButtonClick', e);
		} else if (this.events.ItemClick) {
			var a = t.closest ? t.closest('a[data-name]') : null;
			if (!a || !this.element.contains(a))
				return;
			e.item = { name: a.getAttribute('data-name') };
			this.Raise('ItemClick', e);
		} else if (this.events.Click) {
			this.Raise('Click', e);
		}
		if (!e.processOnServer) {
			ev.preventDefault();
			ev.stopImmediatePropagation();
		}
	},
	SendPostBack: function (argument) {
		__doPostBack(this.uniqueId, argument);
	},
	GetMainElement: function () { return this.element; },
	GetInputElement: function () { return document.getElementById(this.element.id + '_I'); },
	Inputs: function () {
		return this.element.tagName == 'INPUT' ? [this.element] : this.element.querySelectorAll('input,select,textarea');
	},
	SetEnabled: function (enabled) {
		var inputs = this.Inputs();
		for (var i = 0; i < inputs.length; i++)
			inputs[i].disabled = !enabled;
	},
	Show: function () { this.element.style.display = ''; },
	Hide: function () { this.element.style.display = 'none'; },
	DoClick: function () { this.element.click(); },
	// editors
	GetValue: function () {
		var input = this.GetInputElement();
		if (input && input.type == 'checkbox')
			return input.checked;
		var item = input ? null : this.GetSelectedItem();
		return input ? input.value : item ? item.value : null;
	},
	SetValue: function (value) { this.GetInputElement().value = value == null ? '' : value; },
	// an editor's text is its input's, a label's its element's
	GetText: function () { var input = this.GetInputElement(); return input ? input.value : this.element.textContent; },
	SetText: function (text) {
		var input = this.GetInputElement();
		if (input)
			input.value = text == null ? '' : text;
		else
			this.element.textContent = text == null ? '' : text;
	},
	// list editors: a select (combo box, list box) or radio buttons
	Item: function (option, index) { return option ? { index: index, value: option.value, text: option.text } : null; },
	GetItemCount: function () { return this.GetInputElement().options.length; },
	GetItem: function (index) { return this.Item(this.GetInputElement().options[index], index); },
	GetSelectedItem: function () {
		var select = this.GetInputElement();
		if (select)
			return this.Item(select.options[select.selectedIndex], select.selectedIndex);
		var radios = this.element.querySelectorAll('input[type=radio]');
		for (var i = 0; i < radios.length; i++)
			if (radios[i].checked)
				return { index: i, value: radios[i].value, text: radios[i].nextSibling ? radios[i].nextSibling.textContent : '' };
		return null;
	},
	GetSelectedItems: function () {
		var items = [], options = this.GetInputElement().options;
		for (var i = 0; i < options.length; i++)
			if (options[i].selected)
				items.push(this.Item(options[i], i));
		return items;
	},
	AddItem: function (text, value) {
		this.GetInputElement().add(new Option(text, value));
		this.ItemsChanged();
	},
	RemoveItem: function (index) {
		this.GetInputElement().remove(index);
		this.ItemsChanged();
	},
	// a list box posts its items in "{name}$Items", one "value|text" line each
	ItemsChanged: function () {
		var items = this.element.querySelector('input[name="' + this.uniqueId + '$Items"]'), lines = '', options = this.GetInputElement().options;
		for (var i = 0; i < options.length; i++)
			lines += options[i].value + '|' + options[i].text + '\n';
		if (items)
			items.value = lines;
	},
	// the hidden field: its values go back as name=value&... in its input
	Values: function () { return new URLSearchParams(this.element.value); },
	Get: function (name) { var value = this.Values().get(name); return value === '' ? null : value; },
	Set: function (name, value) {
		var values = this.Values();
		values.set(name, value == null ? '' : String(value));
		this.element.value = values.toString();
	},
	Contains: function (name) { return this.Get(name) != null; },
	// menu
	GetItemByName: function (name) {
		var a = this.element.querySelector('a[data-name="' + name + '"]');
		return a ? {
			name: name,
			SetEnabled: function (enabled) {
				if (enabled && a.hasAttribute('data-href'))
					a.setAttribute('href', a.getAttribute('data-href'));
				else if (!enabled && a.hasAttribute('href'))
					a.setAttribute('data-href', a.getAttribute('href'));
				if (!enabled)
					a.removeAttribute('href');
			}
		} : null;
	},
	// grid and tree list: the selection check boxes, a callback is a post-back
	GetSelectedRowCount: function () {
		return this.element.querySelectorAll('input[name="' + this.uniqueId + '$S"]:checked').length;
	},
	SelectAllRowsOnPage: function (selected) {
		var boxes = this.element.querySelectorAll('input[name="' + this.uniqueId + '$S"]');
		for (var i = 0; i < boxes.length; i++)
			boxes[i].checked = selected;
		this.Raise('SelectionChanged', {});
	},
	// the selected rows' fields ('IdRecord;Caption'), from the values that each selection box carries
	GetSelectedFieldValues: function (fieldNames, onValues) {
		var boxes = this.element.querySelectorAll('input[name="' + this.uniqueId + '$S"]:checked'), names = fieldNames.split(';'), rows = [];
		for (var i = 0; i < boxes.length; i++) {
			var fields = new URLSearchParams(boxes[i].getAttribute('data-fields') || ''), row = [];
			for (var j = 0; j < names.length; j++)
				row.push(fields.get(names[j]));
			rows.push(names.length == 1 ? row[0] : row);
		}
		onValues(rows);
	},
	GetSelectedNodeValues: function (fieldNames, onValues) { this.GetSelectedFieldValues(fieldNames, onValues); },
	PerformCallback: function (argument) { this.SendPostBack('CB|' + argument); },
	AddNewRow: function () { this.SendPostBack('NEW|'); }
};

// each control's Init runs, also after another's has failed (that error is reported on its own)
document.addEventListener('DOMContentLoaded', function () {
	ASPxClientControls.forEach(function (control) {
		try {
			control.Raise('Init', {});
		} catch (error) {
			setTimeout(function () { throw error; });
		}
	});
});
