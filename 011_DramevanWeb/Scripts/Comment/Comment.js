// The comments page: live comments of the running recording through the CommentsHub.
$(function () {
    var hub = $.connection.commentsHub;

    hub.client.setupUI = function (isInstructor) {
        $('body').toggleClass('instructor', isInstructor);
    };
    hub.client.setRecordingStatus = function (isRecording) {
        $('#recordingStatus').text(isRecording ? 'Recording' : 'Not recording');
        $('#commentForm input').prop('disabled', !isRecording);
    };
    hub.client.clearComments = function () {
        $('#comments').empty();
    };
    hub.client.addNewMessageToPage = function (milliseconds, name, message, status, clientId) {
        var time = new Date(parseInt(milliseconds, 10) || 0).toISOString().substr(11, 8);
        $('<li/>').addClass(status).text(time + ' ' + name + ': ' + message).appendTo('#comments');
    };

    $('#commentForm').submit(function (e) {
        e.preventDefault();
        hub.server.send($('#commentName').val(), $('#commentText').val(), $('#commentStatus').val());
        $('#commentText').val('');
    });

    // the server's SignalR transport is long polling
    $.connection.hub.start({ transport: 'longPolling' }).done(function () {
        hub.server.setupGroup();
    });
});
