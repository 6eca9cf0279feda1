namespace GoogleMobileAds.Api
{
    /**
     * \addtogroup api-targeting
     * @{
     */

    /// The app user's gender, used for targeting in-app purchases using AdMob.
    public enum Gender
    {
        /// Unknown gender.
        Unknown,
        /// Male gender.
        Male,
        /// Female gender.
        Female
    }

    /** @} */
}
