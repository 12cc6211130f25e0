/*
 * Video set restricted to one country's videos through the "country:" query term, optionally
 * combined with quoted search text. Its result total is fetched lazily by a separate request the
 * first time ChannelCountDisplay is read. The paging methods move the inherited offset by one page
 * and then fetch that page through the inherited GetVideoList. Clone copies the paging and search
 * state into a new instance.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;

namespace NetTv
{
	internal class VideoSetCountry : VideoSet
	{
		string m_strISOCode;

		/// <summary>
		/// Guards the one-time count request made from ChannelCountDisplay.
		/// </summary>
		private bool m_bIsInitialized;
		public VideoSetCountry(string strName, string strISOCode, long nVideoSetSize, int nShowAdult)
		{
			m_bIsInitialized=false;
			m_strName=strName;
			m_strISOCode=strISOCode;
			m_nVideoSetSize=nVideoSetSize;
			m_nShowAdult=nShowAdult;
		}
		/// <summary>
		/// Makes its own request at offset 0 and reads the first child of VideoSet as the total;
		/// network or parse errors are not caught here.
		/// </summary>
		public void GetCountryVideoCount()
		{
			string strQuery=APPID+"&method=truveo.videos.getVideos&query=country:"+m_strISOCode+
																"&results="+m_nVideoSetSize.ToString()+
																"&start=0&showRelatedItems=0&showAdult="+m_nShowAdult.ToString();

			
			XmlDocument doc=new XmlDocument();
			XmlReaderSettings settings=new XmlReaderSettings();
			settings.DtdProcessing=DtdProcessing.Ignore;
			using(XmlReader reader=XmlReader.Create("http://xml.truveo.com/apiv3?appid=" + strQuery,settings))
			{
				doc.Load(reader);
			}
			XmlElement eVideoSetReturn=(XmlElement)doc.FirstChild.NextSibling;
			XmlElement eVideoSet=(XmlElement)eVideoSetReturn.GetElementsByTagName("VideoSet")[0];
			XmlElement eChannelCount=(XmlElement)eVideoSet.FirstChild;
			
			this.m_nChannelCountDisplay=Int64.Parse(eChannelCount.InnerText);
		}
		/// <summary>
		/// Used only by Clone; m_bIsInitialized stays false, so the clone repeats the count request
		/// on its first ChannelCountDisplay read.
		/// </summary>
		private VideoSetCountry(string strName, string strISOCode,long nChannelCountDisplay ,long nVideoSetSize,
														long nCurrentPosition,string strParameters,int nShowAdult)
		{
			m_strName=strName;
			m_strISOCode=strISOCode;
			m_nVideoSetSize=nVideoSetSize;
			m_nChannelCountDisplay=nChannelCountDisplay;
			m_nCurrentPosition=nCurrentPosition;
			m_strParameters=strParameters;

			m_nShowAdult=nShowAdult;
		}
		public override VideoSet Clone()
		{
			VideoSetCountry newVideoSet=new VideoSetCountry(m_strName,m_strISOCode,m_nChannelCountDisplay,m_nVideoSetSize,
																							m_nCurrentPosition,m_strParameters,m_nShowAdult);
			newVideoSet.m_strParametersDisplay=m_strParametersDisplay;
			return newVideoSet;
		}
		public override long ChannelCountDisplay
		{
			get
			{
				if(!m_bIsInitialized)
				{
					// Set before the request, so a failed request is not retried and later reads
					// return whatever value is stored.
					m_bIsInitialized=true;
					GetCountryVideoCount();
				}
				return m_nChannelCountDisplay;
			}
		}

		public string ISOCode
		{
			get{return m_strISOCode;}
		}

		public override ArrayList GetFirstVideoList()
		{
			m_nCurrentPosition=0;
			return GetVideoList(BuildQuery());
		}
		public override ArrayList GetPreviousVideoList()
		{
			
			// Already at the first page, so the first page is fetched again instead of going
			// negative.
			if(m_nCurrentPosition<=0)
			{
				return GetFirstVideoList();
			}
			else
			{
				m_nCurrentPosition-=m_nVideoSetSize;
				return GetVideoList(BuildQuery());
			}
		}
		public override ArrayList GetNextVideoList()
		{	
			// With the limit 999 and size 10, offsets from 989 up go to the last page; offset 980
			// moves on to 990.
			if(m_nCurrentPosition>=(m_nChannelCount-m_nVideoSetSize))
			{
				return GetLastVideoList();
			}
			else
			{
				m_nCurrentPosition+=m_nVideoSetSize;
				return GetVideoList(BuildQuery());
			}
		}
		public override ArrayList GetLastVideoList()
		{
			// The last page starts at the page boundary of the country's last video, at most the
			// service's start limit.
			m_nCurrentPosition=((Math.Min(ChannelCountDisplay,TRUVEO_START_AT_LIMIT)-1)/m_nVideoSetSize)*m_nVideoSetSize;
			return GetVideoList(BuildQuery());
		}
		public override ArrayList GetCurrentVideoList()
		{
			return GetVideoList(BuildQuery());
		}

		/// <summary>
		/// Hides the base BuildQuery, so the paging methods here always send the country term. For
		/// ISO code "FR" with text "cats", it appends "&amp;query=country:FR+\"cats\"".
		/// </summary>
		private new string BuildQuery()
		{
			string strQuery=null;
			if(this.m_strParameters==null)
			{
				strQuery=base.BuildQuery() +
					"&query=country:" + m_strISOCode;
			}
			else
			{
				strQuery=base.BuildQuery()+"&query=country:"+m_strISOCode+"+\""+m_strParameters+"\"";
			}
			return strQuery;
		}
		
	}
}
