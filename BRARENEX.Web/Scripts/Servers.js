// The Servers and Rbx pages: their servers grid.
var Servers = {
    BindServersGrid: function (container) {
        Grid.Bind(container);
    }
};
