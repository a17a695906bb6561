// The site's own functions for its windows and its header (BasePage.JScripts of every page).

// The windows opened by PopupWindowOpen, by name; a page closes one by windows[name].close().
var windows = {};

// Opens url in the window of the given name and size, centred. A window that closes by itself (its own
// "Zavřít" or the browser's close) refreshes this page; one closed by this page's script does not.
function PopupWindowOpen(url, name, width, height, modal) {
	var left = Math.max(0, (screen.availWidth - width) / 2), top = Math.max(0, (screen.availHeight - height) / 2);
	var win = window.open(url, name, 'width=' + width + ',height=' + height + ',left=' + left + ',top=' + top + ',resizable=yes,scrollbars=yes');
	if (!win)
		return;
	var entry = { window: win, refreshed: false, close: function () { entry.refreshed = true; win.close(); } };
	windows[name] = entry;
	var timer = setInterval(function () {
		if (!win.closed)
			return;
		clearInterval(timer);
		if (windows[name] === entry)
			delete windows[name];
		if (!entry.refreshed)
			PopupWindowRefreshParent(win);
	}, 300);
	win.focus();
}

// Called by a popup (window.opener.PopupWindowRefreshParent(window)) when it has saved: this page posts back
// through its hidden refresh button and so shows the saved data.
function PopupWindowRefreshParent(popup) {
	for (var name in windows)
		if (windows[name].window === popup)
			windows[name].refreshed = true;
	if (typeof btnRefresh != 'undefined')
		btnRefresh.DoClick();
	else
		window.location.reload();
}

// A popup page that goes away closes the windows that it opened.
function HardCloseChildren() {
	for (var name in windows)
		windows[name].close();
}

// The header: the user's settings and the logout.
function UserDetail() {
	btnUserDetail.DoClick();
}

function SystemLogout() {
	btnLogout.DoClick();
}

// The navigator's group headers expand and collapse their group (the navigator's tree list).
function NavigExpCol(key) {
	treeNavig.SendPostBack('EXP|' + key);
}
