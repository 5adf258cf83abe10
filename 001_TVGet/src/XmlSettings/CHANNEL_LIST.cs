/*
 * Plain value struct holding four string fields for one channel entry.
 */
namespace XmlSettings
{
	public struct CHANNEL_LIST
	{
		public string Name;
		public string CH;
		public string Genre;
		public string URL;
	}
}
