// The site's own functions for its editors (BasePage.JScripts of every page).

// A memo takes no more than max characters (an editor's Init: setMaxLength(s.GetInputElement(), 4000)).
function setMaxLength(input, max) {
	if (input)
		input.maxLength = max;
	return true;
}
