// SimViewer: the functions the SimViewer window (020 MainWindow) calls in the page, and the page's way to the window
// (window.external, the window's ScriptInterface).

// Stops the recording and the video, then runs the callback the window gives (e.g. "window.external.closeApplication()").
function stopSimViewer(callback) {
    $.post('/SimViewer/StopVideo', function () {
        if (callback) {
            eval(callback);
        }
    });
}

// Shuts the server's media, clean-up and directory services down before the window stops the server.
function shutdownSimViewer() {
    $.ajax({ type: 'POST', url: '/SimViewer/Shutdown', async: false });
}

function saveFileAsDialog(filename) {
    return window.external.saveFileAsDialog(filename, '');
}

function lockFile(path) {
    window.external.lockFile(path);
}

function unlockFile() {
    window.external.unlockFile();
}

function setTitle(title) {
    document.title = title;
}
