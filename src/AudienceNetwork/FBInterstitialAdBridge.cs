namespace AudienceNetwork
{
	// Delegate Definition
	internal delegate void FBInterstitialAdBridgeExternalCallback (int uniqueId);

	// Delegate Definition
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback (int uniqueId, string error);
}
