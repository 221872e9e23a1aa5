namespace BRARENEX.Web.Common.Enums
{
    /// <summary>Cell classes that hide a grid column on small screens.</summary>
    public static class ScreenResolution
    {
        public const string ExtraSmall = "hidden-xs";
    }
}
