// The device list of the configuration page: saved and removed in the background (DeviceController answers JSON).
$(function () {
    $(document).on('submit', '#devicesForm', function (e) {
        e.preventDefault();
        var form = $(this);
        $.post(form.attr('action'), form.serialize(), function (result) {
            if (!result.success) alert(result.message);
            $('#devices').load(form.data('list'));
        });
    });
    $(document).on('click', '.delete-device', function (e) {
        e.preventDefault();
        $.post($(this).attr('href'), function (message) {
            if (message) alert(message);
            $('#devices').load($('#devicesForm').data('list'));
        });
    });
});
