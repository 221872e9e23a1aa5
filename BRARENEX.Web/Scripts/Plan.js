// A plan's resources editor and the purchase dialog of a plan.
var Plan = {
    // In the section of a provider combobox, shows the resources (rows whose data-toggle names their providers)
    // that the chosen provider offers and hides the rest; first (once the options are in) picks the first provider
    // when the plan names none.
    TogglePlanResources: function (sel, first) {
        var combo = $(sel);
        if (first && !combo.val()) combo.val(combo.find("option[value!='']").first().val());
        var provider = combo.val();
        $(".res-tr", combo.closest(".res-section")).each(function () {
            var providers = String($(this).attr("data-toggle") || "").split(" ");
            $(this).toggle($.inArray(provider, providers) >= 0);
        });
    },

    // flag is 'True' when the plan is billed and nothing is left to buy with.
    EnableDisablePurchaseButton: function (flag) {
        $("#divPurchaseButton button[type=submit]").prop("disabled", flag == "True");
    }
};
