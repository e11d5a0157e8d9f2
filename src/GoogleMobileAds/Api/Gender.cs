namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender of the client.
    /// </summary>
    public enum Gender : int
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
