namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request for an ad, made by its Builder; it carries no targeting.
    /// </summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
