// The site's own functions for its editors (BasePage.JScripts of every page).

// A memo takes no more than max characters (an editor's Init: setMaxLength(s.GetInputElement(), 4000)).
function setMaxLength(input, max) {
	if (input)
		input.maxLength = max;
	return true;
}

// The elements under root (of the given tag, any when null) whose attribute name has the given value, in document
// order (the access modes' week grid finds its quarter-hour cells by MOD="MOD").
document.getElementsByAttribute = function (name, value, root, tag) {
	return (root || document).querySelectorAll((tag || '*') + '[' + name + '="' + value + '"]');
};
