// Stand-in for OneSignal: only the two types that OneSignalPlatform names.
public class OneSignal {
	public enum LOG_LEVEL {
	}

	public delegate void NotificationReceived(string message);
}
