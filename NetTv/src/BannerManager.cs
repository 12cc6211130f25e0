/*
 * Fetches a small XML file giving a count of banner pages and an interval, then hands out page
 * URLs in rotation; until GetBannerInformation succeeds the count is zero and GetNextURL only ever
 * returns page 1.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using NetTv;

namespace NetTv
{
	class BannerManager
	{
		private const string BANNER_URL = "http://www.fenrerix.tv/";
		int m_nCount;
		int m_nInterval;

		int m_nCurrent = 0;
		public int Interval
		{
			get
			{
				return m_nInterval;
			}
		}
		public void GetBannerInformation()
		{
			HttpServiceProvider sp = new HttpServiceProvider();
			string strURL = BANNER_URL+"BannerInformation.xml";
			
			try
			{
				string strXml;

				sp.ProcessHttpGetRequest(strURL,out strXml);

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;

				doc.LoadXml(strXml);

				XmlElement root = doc.DocumentElement;

				// A missing or non-numeric attribute throws here; the catch shows it, and the
				// fields keep their previous values, zero at first.
				m_nCount = Int32.Parse(root.GetAttribute("Count"));
				m_nInterval = Int32.Parse(root.GetAttribute("Interval"));

			}
			catch(Exception ex)
			{				
				MessageBox.Show("BannerManager:" + ex.ToString());
			}
		}

		public string GetNextURL()
		{
			// With Count 3 the pages run 1, 2, 3, 1, 2.
			if(m_nCurrent < m_nCount)
			{
				m_nCurrent = m_nCurrent + 1;
			}
			else
			{
				m_nCurrent = 1;
			}
			return BANNER_URL + "BannerPage" + m_nCurrent + ".htm";
		}
	}
}
