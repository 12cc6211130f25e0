using System;
using System.Xml;

using System.Windows.Forms;
namespace NetTv
{
	class SubscriptionInformation
	{
		string m_strEmail;
		string m_strSubscriptionID;
		string m_strSubscriptionType;
		DateTime m_dtSubscriptionDate;
		DateTime m_dtExpiryDate;
		string m_strLicensedTo;

		public string Email
		{
			get
			{
				return m_strEmail;
			}
		}

		public string SubscriptionID
		{
			get
			{
				return m_strSubscriptionID;
			}
		}

		public string SubscriptionType
		{
			get
			{
				return m_strSubscriptionType;
			}
		}

		public DateTime SubscriptionDate
		{
			get
			{
				return m_dtSubscriptionDate;
			}
		}

		public DateTime ExpiryDate
		{
			get
			{
				return m_dtExpiryDate;
			}
		}

		public string LicensedTo
		{
			get
			{
				return m_strLicensedTo;
			}
		}

		public void FromXML(string Xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(Xml);

			XmlElement root = (XmlElement)doc.FirstChild;
			m_strEmail = root.GetAttribute("Email");
			m_strSubscriptionID = root.GetAttribute("SubscriptionID");
			m_strSubscriptionType = root.GetAttribute("SubscriptionType").Trim();
			m_dtSubscriptionDate = DateTime.Parse(root.GetAttribute("SubscriptionDate"));
			m_dtExpiryDate = DateTime.Parse(root.GetAttribute("ExpiryDate"));
			m_strLicensedTo = root.GetAttribute("Name");
		}
    }
}
