using System;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
using DynamicExpresso;

namespace BRARENEX.Web.Common
{
    /// <summary>Compiles the grid's row expressions, written over the row as Obj, once for a grid.</summary>
    public static class DynamicExpressionEvaluator
    {
        /// <summary>Each button's ShowIf, by button name; a button without one always shows.</summary>
        public static Dictionary<string, Lambda> GetDynamicMethods(Type recordType, GridModel model)
        {
            var methods = new Dictionary<string, Lambda>();
            var interpreter = new Interpreter();
            foreach (ButtonModel button in model.Buttons)
            {
                if (!string.IsNullOrEmpty(button.ShowIf))
                {
                    methods[button.Name] = interpreter.Parse(button.ShowIf, new Parameter("Obj", recordType));
                }
            }
            return methods;
        }

        /// <summary>The conditions that disable a row. A grid model holds none, so no row is disabled.</summary>
        public static Dictionary<string, Lambda> GetDisableRowMethods(Type recordType, GridModel model)
        {
            return new Dictionary<string, Lambda>();
        }

        /// <summary>Whether a button shows on a row.</summary>
        public static bool Shows(Dictionary<string, Lambda> methods, ButtonModel button, object row)
        {
            Lambda showIf;
            return methods == null || !methods.TryGetValue(button.Name ?? "", out showIf) || (bool)showIf.Invoke(row);
        }
    }
}
