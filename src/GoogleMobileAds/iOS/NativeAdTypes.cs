using UnityEngine;

namespace GoogleMobileAds.iOS
{
    // A struct to hold information about the native ad formats.
    public struct NativeAdTypes
    {
        // Whether custom native template ads are requested.
        public bool CustomTemplateAd;

        // Whether app install ads are requested.
        public bool AppInstallAd;

        // Whether content ads are requested.
        public bool ContentAd;
    }
}
