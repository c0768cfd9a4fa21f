namespace AudienceNetwork
{
	// Delegate Definition
	internal delegate void FBAdViewBridgeExternalCallback (int uniqueId);

	// Delegate Definition
	internal delegate void FBAdViewBridgeErrorExternalCallback (int uniqueId, string error);
}
