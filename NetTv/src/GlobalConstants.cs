/*
 * Server host name, and the title used in window captions and message boxes.
 */
namespace NetTv
{
	class GlobalConstants
	{
		public const string STR_SERVER = "www.fenrerix.tv";
		public const string APP_TITLE = "NetTV";
	}
}
