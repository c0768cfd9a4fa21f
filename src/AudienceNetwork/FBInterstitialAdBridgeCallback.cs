using UnityEngine;

using System;

namespace AudienceNetwork
{
	// Delegate Definition
	public delegate void FBInterstitialAdBridgeCallback ();

	// Delegate Definition
	public delegate void FBInterstitialAdBridgeErrorCallback (string error);
}
