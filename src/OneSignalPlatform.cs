/// <summary>
/// Contract a platform backend fulfils for push notifications: setting log levels, registering,
/// sending, fetching and deleting tags, handling app pause, requesting ids, and raising the
/// notification-received event from a JSON string.
/// </summary>
public interface OneSignalPlatform {
  void SetLogLevel(OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);
  void RegisterForPushNotifications();
  void SendTag(string tagName, string tagValue);
  void SendTags(System.Collections.Generic.IDictionary<string, string> tags);
  void GetTags();
  void DeleteTag(string key);
  void DeleteTags(System.Collections.Generic.IList<string> keys);
  void OnApplicationPause(bool paused);
  void IdsAvailable();
  void FireNotificationReceivedEvent(string jsonString, OneSignal.NotificationReceived notificationReceived);
}
