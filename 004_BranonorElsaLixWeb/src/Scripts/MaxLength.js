// Client side of TextBoxEx multi-line boxes: keeps the text within the maxLength attribute and, for
// boxes with dynamicHeight="true", grows the box with its text.
function maxLengthOf(ctl) {
	var max = ctl.getAttribute('maxLength');
	return (max == null || max == '') ? -1 : parseInt(max, 10);
}
function doKeypress(ctl, evt) {
	var max = maxLengthOf(ctl);
	if (max >= 0 && ctl.value.length >= max && evt.preventDefault) {
		evt.preventDefault();
	}
}
function doBeforePaste(ctl, evt) {
}
function doPaste(ctl, evt) {
	setTimeout(function () { doKeyUp(ctl, evt); }, 0);
}
function doKeyUp(ctl, evt) {
	var max = maxLengthOf(ctl);
	if (max >= 0 && ctl.value.length > max) {
		ctl.value = ctl.value.substring(0, max);
	}
	if (ctl.getAttribute('dynamicHeight') == 'true') {
		ctl.rows = Math.max(3, ctl.value.split('\n').length + 1);
	}
}
function DynamicText_doLoad() {
	var boxes = document.getElementsByTagName('textarea');
	for (var i = 0; i < boxes.length; i++) {
		if (boxes[i].getAttribute('dynamicHeight') == 'true') {
			doKeyUp(boxes[i], null);
		}
	}
}
