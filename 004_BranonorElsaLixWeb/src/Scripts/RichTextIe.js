// Rich-text editing for TextBoxEx under Internet Explorer: the plain text area is kept as it is.
function editor_generate(id) {
}
