/// <summary>
/// The bridge to the device's native share sheets: tells whether the Facebook or Twitter compose sheet, or the
/// general share sheet, can be opened now.
/// </summary>
public static class WELTAREXNativeSocialSharingInterface
{
	public static bool CanPostToFacebook()
	{
		return NativeSharing.FacebookAvailable;
	}

	public static bool CanPostToTwitter()
	{
		return NativeSharing.TwitterAvailable;
	}

	public static bool CanOpenShareInterface()
	{
		return NativeSharing.ShareSheetAvailable;
	}
}
