// Messages that the views' scripts raise.
var Alert = {
    // Shows an error message, then runs callback (e.g. to put the focus back on the field).
    Error: function (message, callback) {
        Layout.ShowMainStatusMsg(0, message);
        if (callback) callback();
    }
};
