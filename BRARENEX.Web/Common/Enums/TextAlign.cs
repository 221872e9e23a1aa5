namespace BRARENEX.Web.Common.Enums
{
    /// <summary>Cell classes that align a grid column.</summary>
    public static class TextAlign
    {
        public const string Right = "text-right";
    }
}
