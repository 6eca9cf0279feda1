using System;
using UnityEngine;

namespace ChartboostSDK
{
	using GoogleMobileAds.Common;

	/// Status Bar Behavior for interstitials
	public enum CBStatusBarBehavior
	{
		/// Ignores status bar behavior.
		Ignore,
		/// Status bar respects Android buttons
		RespectButtons,
		/// Status bar respects Android buttons and entire status bar (full screen immersive)
		Respect
	};

	/// Enum to specify potential causes of an impression failing to load or show
	public enum CBImpressionError : int 
	{
		/// Internal Error
		Internal = 0,
		/// Internet Unavailable
		InternetUnavailable = 1,
		/// Too Many Connections.  Limit is once per SECONDS_BETWEEN_SAME_IMPRESSION on client side, and once per 5s for a given location on server side 
		TooManyConnections = 2,
		/// Wrong Orientation
		WrongOrientation = 3,
		/// First Session Interstitials.   Impressions are disabled for the first SECONDS_AFTER_FIRST_LAUNCH_IMPRESSIONS_ENABLED seconds of the first user session
		FirstSessionInterstitialsDisabled = 4,
		/// Network Failure
		NetworkFailure = 5,
		/// No Ad Found
		NoAdFound = 6,
		/// Impression Already Visible
		ImpressionAlreadyVisible = 8,
		/// No Host Activity
		NoHostActivity = 9,
		/// User Cancellation.  No impression returned
		UserCancellation = 10,
		/// Invalid Location Value
		InvalidLocation = 11,
		/// Video Unavailable
		VideoUnAvailable = 12,
		/// Video Id Missing
		VideoIdMissing = 13,
		/// Error Playing Video
		ErrorPlayingVideo = 14,
		/// Invalid Server Response
		InvalidResponse = 15,
		/// Assest Download Failure
		AssetsDownloadFailure = 16,
		/// Error Creating View.  This is a fatal error, and the Android SDK will automatically report this error
		ErrorCreatingView = 17,
		/// Error Displaying View.  This is a fatal error, and the Android SDK will automatically report this error
		ErrorDisplayingView = 18,
	};
}
