/*
 * Immutable record of one channel: the constructor stores its name, format, media address, website
 * and type, and read-only properties return them. frmMain plays Media with the player that Format
 * picks and shows Name in the caption.
 */
namespace NetTv
{
	class Channel
	{
		string m_strName;
		string m_strFormat;
		string m_strMedia;
		string m_strWebsite;
		ChannelTypes m_ChannelType;

		public Channel(string Name, string Format, string Media, string Website, ChannelTypes ChannelType)
		{
			m_strName = Name;
			m_strFormat = Format;
			m_strMedia = Media;
			m_strWebsite = Website;
			m_ChannelType = ChannelType;
		}

		public string Name
		{
			get
			{
				return m_strName;
			}
		}

		public string Format
		{
			get
			{
				return m_strFormat;
			}
		}

		public string Media
		{
			get
			{
				return m_strMedia;
			}
		}

		public string Website
		{
			get
			{
				return m_strWebsite;
			}
		}

		public ChannelTypes ChannelType
		{
			get
			{
				return m_ChannelType;
			}
		}
	}
}
