namespace AudienceNetwork
{
	// Delegate Definition
	internal delegate void FBNativeAdBridgeExternalCallback (int uniqueId);

	// Delegate Definition
	internal delegate void FBNativeAdBridgeErrorExternalCallback (int uniqueId, string error);
}
