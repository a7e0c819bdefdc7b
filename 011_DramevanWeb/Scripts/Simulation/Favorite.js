// a star sets the simulation's favourite flag (ToggleFavorite answers JSON) and shows it
$('a.favorite').click(function (e) {
    e.preventDefault();
    var star = $(this);
    $.getJSON(star.attr('href'), function (result) {
        if (result.status != 'True') return;
        var favorite = star.text() == '☆';
        star.text(favorite ? '★' : '☆').attr('href', star.attr('href').replace(/favorite=\w+/, 'favorite=' + !favorite));
    });
});
