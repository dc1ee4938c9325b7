// Gender.cs specifies gender options to use when making an ad request.

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender for use in demographic targeting.
    /// </summary>
    /// <seealso cref="AdRequest"/>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male = 1,
        
        /// <summary>
        /// Female gender.
        /// </summary>
        Female = 2,
    }
}
