/*
 * Internal settings bridge that registers test devices and sets URL prefixes.
 */
namespace AudienceNetwork
{
	internal interface IAdSettingsBridge
	{
		void addTestDevice (string deviceID);
		void setUrlPrefix (string urlPrefix);
	}
}
