// Helpers that the views' scripts share.
var Common = {
    // An app URL from a path such as "Websites/ChangeSysUserPassword".
    MakeUrl: function (path) {
        return AppRoot + path;
    },

    // Puts a new random password into #Password and #ConfirmPassword.
    GeneratePassword: function () {
        var chars = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789!@#$%", password = "";
        for (var i = 0; i < 12; i++) password += chars.charAt(Math.floor(Math.random() * chars.length));
        $("#Password, #ConfirmPassword").val(password);
    },

    // Rates #Password (length, cases, digits, symbols) into #passwordDescription and the bar #pass.
    CheckPasswordStrength: function () {
        var p = $("#Password").val() || "", score = 0;
        $.each([p.length >= 8, p.length >= 12, /[a-z]/.test(p) && /[A-Z]/.test(p), /\d/.test(p), /[^A-Za-z0-9]/.test(p)], function (i, ok) { if (ok) score++; });
        var levels = [["Very weak", "#d9534f"], ["Weak", "#d9534f"], ["Fair", "#f0ad4e"], ["Good", "#f0ad4e"], ["Strong", "#5cb85c"], ["Very strong", "#5cb85c"]];
        $("#passwordDescription").text(levels[score][0]);
        $("#pass").css({ width: (score * 20) + "%", backgroundColor: levels[score][1] });
    }
};
