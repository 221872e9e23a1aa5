// The payment gateways page: its grid.
var Gateway = {
    BindGatewayGrid: function (container) {
        Grid.Bind(container);
    }
};
