using UnityEngine;

using System;

namespace AudienceNetwork
{
	// Delegate Definition
	public delegate void FBAdViewBridgeCallback ();

	// Delegate Definition
	public delegate void FBAdViewBridgeErrorCallback (string error);
}
