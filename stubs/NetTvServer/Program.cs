// Stand-in server for the hosts NetTV talks to, which don't exist here. Every run points NetTV's
// requests at it with the http_proxy setting, so one HttpListener answers for every host:
// - NetTV's sign-in service (CommandHandler.asp): a plain stand-in keeping logged-in emails in memory;
// - NetTV's licence server (GetSubscriptionInformation.asp): always refuses, with an expired evaluation;
// - the My Channels upload (UpdateMyChannelsXML.asp): saves the uploaded XML to MyChannels-<email>.xml;
// - the video search service (/apiv3): a small replacement searching the catalogue Videos.xml;
// - the playlist and banner hosts, and any other path: plain files from www/.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace NetTvServer
{
	class Program
	{
		static string m_strBaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
		static HashSet<string> m_LoggedIn = new HashSet<string>();

		static void Main(string[] args)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://*:" + args[0] + "/");
			listener.Start();
			Console.WriteLine("NetTvServer listening on port " + args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url);
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}

		static void Answer(HttpListenerContext context)
		{
			string strPath = context.Request.Url.AbsolutePath;
			NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
			if (strPath == "/CommandHandler.asp")
				Write(context, "text/plain", Command(query["cmd"], query["Email"]));
			else if (strPath == "/GetSubscriptionInformation.asp")
				Write(context, "text/xml", Subscription(query["Email"]));
			else if (strPath == "/UpdateMyChannelsXML.asp")
			{
				string strBody = new StreamReader(context.Request.InputStream).ReadToEnd();
				NameValueCollection form = HttpUtility.ParseQueryString(strBody);
				Write(context, "text/plain", UpdateMyChannels(form["Email"], form["MyChannelsXml"]));
			}
			else if (strPath == "/apiv3")
				Write(context, "text/xml", SearchVideos(query));
			else
			{
				string strFile = Path.Combine(m_strBaseDirectory, "www", strPath.TrimStart('/'));
				if (!File.Exists(strFile))
				{
					context.Response.StatusCode = 404;
					return;
				}
				byte[] bytes = File.ReadAllBytes(strFile);
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			}
		}

		static void Write(HttpListenerContext context, string strContentType, string strText)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(strText);
			context.Response.ContentType = strContentType;
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		static string Command(string strCmd, string strEmail)
		{
			lock (m_LoggedIn)
			{
				if (strCmd == "Login")
					return m_LoggedIn.Add(strEmail) ? "Logged In" : "User Already Logged In";
				if (strCmd == "Ping")
					return m_LoggedIn.Contains(strEmail) ? "Ping Recorded" : "Not Logged In";
				if (strCmd == "Logout")
					return m_LoggedIn.Remove(strEmail) ? "Logged Out" : "Not Logged In";
			}
			return "Unknown Command";
		}

		/// <summary>
		/// The licence server always refuses: every email has an evaluation that ends today.
		/// </summary>
		static string Subscription(string strEmail)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement eSubscription = doc.CreateElement("Subscription");
			eSubscription.SetAttribute("Email", strEmail);
			eSubscription.SetAttribute("SubscriptionID", "0");
			eSubscription.SetAttribute("SubscriptionType", "Evaluation");
			eSubscription.SetAttribute("SubscriptionDate", DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"));
			eSubscription.SetAttribute("ExpiryDate", DateTime.Today.ToString("yyyy-MM-dd"));
			eSubscription.SetAttribute("Name", strEmail);
			doc.AppendChild(eSubscription);
			return doc.OuterXml;
		}

		static string UpdateMyChannels(string strEmail, string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(strXml);
			}
			catch (Exception)
			{
				return "Invalid My Channels XML";
			}
			doc.Save("MyChannels-" + strEmail + ".xml");
			return "My Channels Updated";
		}

		/// <summary>
		/// Searches the catalogue: the videos of the query's country whose title, description or
		/// tags hold every word of its quoted phrase, adult ones only when showAdult is 1.
		/// </summary>
		static string SearchVideos(NameValueCollection query)
		{
			XmlDocument docReply = new XmlDocument();
			docReply.AppendChild(docReply.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement eResponse = docReply.CreateElement("Response");
			docReply.AppendChild(eResponse);

			Match match = Regex.Match(query["query"] ?? "", "^country:([A-Za-z]{2})(\\s+\"([^\"]*)\")?\\s*$");
			string strError = null;
			if (String.IsNullOrEmpty(query["appid"]))
				strError = "An appid is required.";
			else if (query["method"] != "truveo.videos.getVideos")
				strError = "Unknown method " + query["method"] + ".";
			else if (!match.Success)
				strError = "The query must start with country: and a two-letter country code.";
			if (strError != null)
			{
				XmlElement eError = docReply.CreateElement("Error");
				eError.InnerText = strError;
				eResponse.AppendChild(eError);
				return docReply.OuterXml;
			}

			string[] arrWords = match.Groups[3].Value.ToLowerInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			bool bShowAdult = query["showAdult"] == "1";
			List<XmlElement> found = new List<XmlElement>();
			XmlDocument docCatalogue = new XmlDocument();
			docCatalogue.Load(Path.Combine(m_strBaseDirectory, "Videos.xml"));
			foreach (XmlElement eVideo in docCatalogue.DocumentElement.GetElementsByTagName("Video"))
			{
				if (!String.Equals(Child(eVideo, "country"), match.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
					continue;
				if (!bShowAdult && Child(eVideo, "adultFlag") == "1")
					continue;
				string strText = (Child(eVideo, "title") + " " + Child(eVideo, "description") + " " + Child(eVideo, "tags")).ToLowerInvariant();
				if (Array.TrueForAll(arrWords, strWord => strText.Contains(strWord)))
					found.Add(eVideo);
			}

			XmlElement eVideoSet = docReply.CreateElement("VideoSet");
			eResponse.AppendChild(eVideoSet);
			XmlElement eTotal = docReply.CreateElement("totalResultsAvailable");
			eTotal.InnerText = found.Count.ToString();
			eVideoSet.AppendChild(eTotal);
			int nStart = Int32.Parse(query["start"] ?? "0");
			int nResults = Int32.Parse(query["results"] ?? "10");
			for (int i = nStart; i < found.Count && i < nStart + nResults; i++)
				eVideoSet.AppendChild(docReply.ImportNode(found[i], true));
			return docReply.OuterXml;
		}

		static string Child(XmlElement eVideo, string strName)
		{
			XmlNode node = eVideo[strName];
			return node == null ? "" : node.InnerText;
		}
	}
}
