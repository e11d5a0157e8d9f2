namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The location at which banner ads are to be displayed.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
