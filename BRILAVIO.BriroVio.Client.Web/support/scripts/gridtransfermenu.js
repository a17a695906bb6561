// The menu of a list picker (TransferAgenda.aspx): its items run the list menus' functions (gridmenu.js).
