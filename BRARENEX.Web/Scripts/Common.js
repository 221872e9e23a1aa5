// Helpers that the views' scripts share.
var Common = {
    // An app URL from a path such as "Websites/ChangeSysUserPassword".
    MakeUrl: function (path) {
        return AppRoot + path;
    }
};
