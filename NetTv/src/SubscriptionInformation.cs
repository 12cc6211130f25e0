/*
 * Holds one user's subscription record, filled from an XML reply whose first element carries the
 * data as attributes, and decides from it whether the subscription is current. The properties read
 * back whatever the last FromXML call stored.
 */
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

			// The reply must begin with the element itself, since an XML declaration or comment as
			// the first child would fail this cast.
			XmlElement root = (XmlElement)doc.FirstChild;
			m_strEmail = root.GetAttribute("Email");
			m_strSubscriptionID = root.GetAttribute("SubscriptionID");
			m_strSubscriptionType = root.GetAttribute("SubscriptionType").Trim();
			// A missing date attribute reads as an empty string and throws FormatException; dates
			// are parsed with the current culture.
			m_dtSubscriptionDate = DateTime.Parse(root.GetAttribute("SubscriptionDate"));
			m_dtExpiryDate = DateTime.Parse(root.GetAttribute("ExpiryDate"));
			m_strLicensedTo = root.GetAttribute("Name");
		}

		/// <summary>
		/// Asks NetTV's server for the email's subscription, as Program.Main does, and applies its
		/// rule: the subscription is current when it is Gold or its ExpiryDate is still ahead.
		/// A server that can't be reached throws.
		/// </summary>
		public bool RequestIsCurrent(string strEmail)
		{
			HttpServiceProvider httpServiceProvider = new HttpServiceProvider();
			string strURL = "http://" + GlobalConstants.STR_SERVER + "/GetSubscriptionInformation.asp?Email=" + strEmail;
			string strXML = "";
			httpServiceProvider.ProcessHttpGetRequest(strURL, out strXML);
			FromXML(strXML);
			// Days truncates toward zero, so an ExpiryDate later today gives 0 and is not current,
			// while tomorrow at midnight gives 1; the Trim above lets " Gold " still match.
			return m_strSubscriptionType == "Gold" || m_dtExpiryDate.Subtract(DateTime.Today).Days > 0;
		}
    }
}
