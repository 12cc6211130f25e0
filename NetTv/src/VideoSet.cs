/*
 * Base class for pageable lists of Truveo search results. It holds the page size, the current
 * start offset, the optional search text and the adult-content flag. BuildQuery turns these into
 * the common part of an API request URL, which subclasses extend with their own query terms.
 * GetVideoList fetches and parses the response into Video objects. The paging properties compare
 * the offset with a fixed limit of 999. Setting or clearing search text resets the offset to the
 * first page.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace NetTv
{
	internal abstract class VideoSet
	{
		/// <summary>
		/// Placed directly after "appid=" in every request URL built here and in subclasses.
		/// </summary>
		protected const string APPID = "YOUR_TRUVEO_APP_ID";
		/// <summary>
		/// Highest start offset used for paging; GetLastVideoList stays within it and
		/// HasNextResults compares against it.
		/// </summary>
		protected const long TRUVEO_START_AT_LIMIT = 999;

		protected long m_nVideoSetSize;
		protected long m_nCurrentPosition;
		protected long m_nChannelCountDisplay;
		protected string m_strName;
		protected long m_nChannelCount;
		protected string m_strParameters;
		protected string m_strParametersDisplay;
		protected int m_nShowAdult;
		private ArrayList m_ArrayListHtmlFileNames;

		public abstract ArrayList GetFirstVideoList();
		public abstract ArrayList GetPreviousVideoList();
		public abstract ArrayList GetNextVideoList();
		public abstract ArrayList GetLastVideoList();
		public abstract ArrayList GetCurrentVideoList();
		public abstract VideoSet Clone();
		
		public override int GetHashCode()
		{
			// Built from the same name and position that Equals compares.
			return (m_strName==null ? 0 : m_strName.GetHashCode())^m_nCurrentPosition.GetHashCode();
		}
		/// <summary>
		/// Equality uses only the name and current offset, so two sets differing just in search
		/// text compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			VideoSet vs=(VideoSet)obj;
			return vs.Name==this.m_strName && vs.m_nCurrentPosition==this.m_nCurrentPosition;
		}
		public bool HasSearchParameters
		{
			get{return m_strParameters!=null;}
		}
		public string ParametersDisplay
		{
			get{return m_strParametersDisplay;}
		}

	
		/// <summary>
		/// Runs before each subclass constructor: pages default to 10 results and m_nChannelCount
		/// is fixed at 999, which bounds forward paging.
		/// </summary>
		protected VideoSet()
		{
			m_ArrayListHtmlFileNames=new ArrayList();
			m_nVideoSetSize=10;
			m_nChannelCount=TRUVEO_START_AT_LIMIT;
		}

		public void ResetCurrentPosition()
		{
			m_nCurrentPosition=0;
		}
		public void ClearParameters()
		{
			m_strParameters=null;
			m_strParametersDisplay=null;
			m_nCurrentPosition=0;
		}
		public void SetSearchParameters(string strParameters)
		{
			m_strParametersDisplay=strParameters;
			m_strParameters=CorrectQueryString(strParameters);
			m_nCurrentPosition=0;
		}

		public long CurrentPosition
		{
			get{return m_nCurrentPosition;}
		}
		/// <summary>
		/// One-based page number: offset 20 with page size 10 gives page 3.
		/// </summary>
		public long CurrentPage
		{
			get{return ((m_nCurrentPosition/m_nVideoSetSize)+1);}
		}
		public long ChannelCount
		{
			get{return m_nChannelCount;}
		}
		public virtual long ChannelCountDisplay
		{
			get{return m_nChannelCountDisplay;}
		}
		public string Name
		{
			get{return m_strName;}
		}
		/// <summary>
		/// For offset 20, size 10 and showAdult 0, this yields
		/// "…appid=&lt;APPID&gt;&amp;method=truveo.videos.getVideos&amp;results=10&amp;start=20&amp;showAdult=0";
		/// subclasses append the query.
		/// </summary>
		protected string BuildQuery()
		{
			string strQuery=APPID+"&method=truveo.videos.getVideos&results="+m_nVideoSetSize.ToString()+
					"&start="+m_nCurrentPosition.ToString()+"&showAdult="+m_nShowAdult.ToString();
            
            return "http://xml.truveo.com/apiv3?appid=" + strQuery;
		}
		/// <summary>
		/// Returns null on any failure, after showing a message box, so callers must check for null
		/// rather than an empty list.
		/// </summary>
		protected ArrayList GetVideoList(string strQuery)
		{
			foreach (string strFileName in m_ArrayListHtmlFileNames)
			{
				System.IO.File.Delete(strFileName);
				m_ArrayListHtmlFileNames.Remove(strFileName);
			}

			XmlDocument doc =new XmlDocument();
			try
			{
				XmlReaderSettings settings=new XmlReaderSettings();
				settings.DtdProcessing=DtdProcessing.Ignore;
				using(XmlReader reader=XmlReader.Create(strQuery,settings))
				{
					doc.Load(reader);
				}
				// The second top-level node is taken as the response root, since the first is
				// expected to be the XML declaration.
				XmlElement eVideoSetReturn=(XmlElement)doc.FirstChild.NextSibling;
				XmlNodeList oError=eVideoSetReturn.GetElementsByTagName("Error");
				if(oError.Count!=0)
				{
					XmlElement eError=(XmlElement)oError[0];
					MessageBox.Show("There was an error getting the Video List!The following error occurred:"+eError.InnerText+"Please try later!","NET TV");
					return null;
				}
				XmlElement eVideoSet=(XmlElement)eVideoSetReturn.GetElementsByTagName("VideoSet")[0];
				XmlNodeList nlVideo=eVideoSet.GetElementsByTagName("Video"); //all Videos from result
                ArrayList alVideos=new ArrayList();

				// Each Video constructor downloads its thumbnail, so this loop makes one extra
				// request per result.
				foreach (XmlElement eVideo in nlVideo)
				{
                    alVideos.Add(new Video(eVideo,this));
				}
				
				return alVideos;
			}
			catch(Exception exc)
			{
				MessageBox.Show("There was an error getting the Video List!The following error occurred:"+
									exc.ToString()+"Please try later!");
				return null;
			}
		}

		public override string ToString()
		{
			return this.m_strName;
		}
		
		/// <summary>
		/// The net effect is that a typed plus becomes "%2B" and a space becomes "+". For example,
		/// "a b+c" becomes "a+b%2Bc", and other reserved characters stay percent-escaped.
		/// </summary>
		private string CorrectQueryString(string strInput)
		{
			// Every other reserved character is escaped here; plus and space are handled below.
			string strCopy=Uri.EscapeDataString(strInput).Replace("%2B","+").Replace("%20"," ");
			string strCorrected=null;
			
			if(strCopy.Contains("+"))
			{
				int nLength=strCopy.Length;
				for(int i=0;i<nLength;i++)
				{
					if(strCopy.Substring(i,1)=="+")
					{
						// Appending to a null string works as concatenation onto an empty string.
						strCorrected+="%2B";
					}
					else
					{
						strCorrected+=strCopy.Substring(i,1);
					}
				}
			}
			else
			{
				strCorrected=strCopy;
			}
			strCorrected=strCorrected.Replace(' ','+');
			return strCorrected;
		}
		public bool HasPreviousResults
		{
			get{return (this.m_nCurrentPosition>0);}
		}
		public bool HasNextResults
		{
			// Forward paging is allowed until the offset reaches 999, regardless of how many
			// results the service reports.
			get{return (this.m_nCurrentPosition<this.m_nChannelCount);}
		}
	}
}
