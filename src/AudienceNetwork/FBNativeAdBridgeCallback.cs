using UnityEngine;

using System;

namespace AudienceNetwork
{
	// Delegate Definition
	public delegate void FBNativeAdBridgeCallback ();

	// Delegate Definition
	public delegate void FBNativeAdBridgeErrorCallback (string error);
}
