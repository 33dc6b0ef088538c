// Page resizing for the plain layout (registered as divOuterBody_doResize by PageBase.DetectBrowser): nothing to resize.
function divOuterBody_doResize() {
}
