// The device search of the configuration page: a search link shows its DeviceFinder partial in its result box (the
// "searching" one first, then the search's), and a found device's form is posted to Device/Create in the background,
// as the device list is saved; the device list is then shown anew.
$(function () {
    $(document).on('click', '.find-devices', function (e) {
        e.preventDefault();
        var link = $(this), result = $(link.data('result'));
        var search = function () { $.get(link.attr('href'), function (html) { result.html(html); }); };
        if (link.data('searching')) result.load(link.data('searching'), search); else search();
    });
    $(document).on('click', '.add-device :submit', function () {
        $(this.form).data('button', this);
    });
    $(document).on('submit', '.add-device', function (e) {
        e.preventDefault();
        var form = $(this), button = form.data('button'), data = form.serializeArray();
        if (button && button.name) {
            // the pressed button's value wins over the form's field of that name
            data = $.grep(data, function (field) { return field.name != button.name; });
            data.push({ name: button.name, value: button.value });
        }
        $.post(form.attr('action'), $.param(data), function (result) {
            if (result.success === false) alert(result.message);
            loadDevices();
        });
    });
});
