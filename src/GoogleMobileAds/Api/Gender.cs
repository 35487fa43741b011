using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad targeting with gender. Gender can be one of the following: unknown, male, or female. The
    /// default value is unknown.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so it is the enum's default value.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
