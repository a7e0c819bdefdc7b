// The account pages: the forms post in the background; the server answers JSON when done, or the form again with its errors.
$(function () {
    function postForm(form, done) {
        $.post(form.attr('action'), form.serialize(), function (result) {
            if (typeof result === 'object') done(result);
            // a whole page (CreateUser, Edit answer their view): only its main part, without the scripts of its head
            else form.closest('section, div').first().html($(result).find('#main').html() || result);
        });
    }

    $(document).on('submit', '#logOnForm', function (e) {
        e.preventDefault();
        postForm($(this), function (result) { window.location = result.ReturnUrl || $('base').attr('href') || '/'; });
    });
    $(document).on('submit', '#createUserForm, #editUserForm', function (e) {
        e.preventDefault();
        postForm($(this), function () { window.location = $('#usersLink').attr('href'); });
    });
    $(document).on('submit', '#forgotPasswordForm', function (e) {
        e.preventDefault();
        var form = $(this);
        $.post(form.attr('action'), form.serialize(), function (html) { form.closest('div').html(html); });
    });
    $(document).on('click', '.delete-user', function (e) {
        e.preventDefault();
        var link = $(this);
        $.getJSON(link.data('check'), function (check) {
            if (!check.CanDeleteUser) { alert(check.Message); return; }
            $.post(link.attr('href'), function () { link.closest('tr').remove(); });
        });
    });
});
