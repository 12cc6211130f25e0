/*
 * Builds one search result from a Truveo XML Video element, keeping its metadata as read-only
 * properties and caching its thumbnail as a local file. The constructor stores the owning
 * VideoSet, parses the element's children with LoadDataFromXml, then downloads the thumbnail. If
 * the element carries an embed tag, that markup is parsed into a separate XmlDocument. The
 * document is resized, tagged with a stylesheet instruction and given an autoplay flag. WriteXml
 * can then save it under a file name made from the video id. HasEmbed reports whether that path
 * succeeded.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Net;

namespace NetTv
{
	internal class Video
	{
		/// <summary>
		/// Width and height written onto every embed element by ProcessXmlEmbed, whatever size the
		/// source markup gave.
		/// </summary>
		private const string STR_EMBED_WIDTH="485";
		private const string STR_EMBED_HEIGHT="380";


		/// <summary>
		/// Read by ProcessXmlEmbed to pick the per-service embed handling, so it must be set before
		/// LoadDataFromXml runs.
		/// </summary>
		VideoSet m_VideoSet;
		private long m_nId;
		private string m_strTitle;
		private string m_strVideoURL;
		private string m_strThumbnailURL;
		private string m_strChannel;
		private string m_strChannelUrl;
		private string m_strDateFound;
		private int m_nTextRelevancy;
		private string m_strvRank;
		private string m_strDescription;
		private string m_strReferrerPageUrl;
		public string m_strCopyright;
		private int m_nRunTime;
		private string m_strCategory;
		private string m_strTags;
		private string m_strCountry;
		private string m_strLanguage;
		private string m_strDateProduced;
		private long m_nViewCount;
		private string m_strUserRating;
		private long m_nUserRatingCount;
		private string m_strThumbnailUrlLarge;
		private int m_nAdultFlag;
		private string m_strFormats;
		private int m_nWidth;
		private int m_nHeight;
		/// <summary>
		/// Set only by ProcessXmlEmbed, so it stays null for videos without a usable embed tag.
		/// </summary>
		private string m_strEmbedFileName;
		private bool m_bHasEmbed;
		private string m_strThumbnailFileName;
		private string m_strEmbedSrc;
		/// <summary>
		/// Parsed embed markup; created only when an embed tag with content exists and saved to
		/// disk by WriteXml.
		/// </summary>
		private XmlDocument m_docEmbed;

		/// <summary>
		/// The containing set is stored first because ProcessXmlEmbed reads its Name; the
		/// thumbnail is downloaded once the data is read.
		/// </summary>
		public Video(XmlElement eVideo,VideoSet vsContainer)
		{
			m_VideoSet=vsContainer;
			LoadDataFromXml(eVideo);
			DownloadThumbnail();
		}

		public VideoSet VideoSet
		{
			get{return m_VideoSet;}
		}
		/// <summary>
		/// Each field takes the InnerText of the first descendant with the matching tag name; a
		/// missing tag yields a single space for strings and 0 for numbers.
		/// </summary>
		private void LoadDataFromXml(XmlElement eVideo)
		{
			// GetElementsByTagName searches all descendants, and indexing past the end of the list
			// returns null, so an absent tag reaches the else branch.
			XmlNode onId=eVideo.GetElementsByTagName("id")[0];
			// Numeric fields use Parse, so non-numeric or empty text throws out of the
			// constructor; GetVideoList catches that and returns null for the whole page.
			if(onId!=null){this.m_nId=Int64.Parse(onId.InnerText);}
			else{this.m_nId=0;}
			
			XmlNode onTitle=eVideo.GetElementsByTagName("title")[0];
			if(onTitle!=null){this.m_strTitle=onTitle.InnerText;}
			else{this.m_strTitle=" ";}

			XmlNode onVideoUrl=eVideo.GetElementsByTagName("videoUrl")[0];
			if(onVideoUrl!=null){this.m_strVideoURL=onVideoUrl.InnerText;}
			else{this.m_strVideoURL=" ";}

			XmlNode onThumbnailUrl=eVideo.GetElementsByTagName("thumbnailUrl")[0];
			if(onThumbnailUrl!=null){this.m_strThumbnailURL=onThumbnailUrl.InnerText;}
			else{this.m_strThumbnailURL=" ";}

			XmlNode onChannel=eVideo.GetElementsByTagName("channel")[0];
			if(onChannel!=null){this.m_strChannel=onChannel.InnerText;}
			else{this.m_strChannel=" ";}
			
			XmlNode onChannelUrl=eVideo.GetElementsByTagName("channelUrl")[0];
			if(onChannelUrl!=null){this.m_strChannelUrl=onChannelUrl.InnerText;}
			else{this.m_strChannelUrl=" ";}

			XmlNode onDateFound=eVideo.GetElementsByTagName("dateFound")[0];
			if(onDateFound!=null){this.m_strDateFound=onDateFound.InnerText;}
			else{this.m_strDateFound=" ";}

			XmlNode onTextRelevancy=eVideo.GetElementsByTagName("textRelevancy")[0];
			if(onTextRelevancy!=null){this.m_nTextRelevancy=Int32.Parse(onTextRelevancy.InnerText);}
			else{this.m_nTextRelevancy=0;}

			XmlNode onvRank=eVideo.GetElementsByTagName("vRank")[0];
			if(onvRank!=null){this.m_strvRank=onvRank.InnerText;}
			else{this.m_strvRank=" ";}

			XmlNode onDescription=eVideo.GetElementsByTagName("description")[0];
			if(onDescription!=null){this.m_strDescription=onDescription.InnerText;}
			else{this.m_strDescription=" ";}
			
			XmlNode onReferrerPageUrl=eVideo.GetElementsByTagName("referrerPageUrl")[0];
			if(onReferrerPageUrl!=null){this.m_strReferrerPageUrl=onReferrerPageUrl.InnerText;}
			else{this.m_strReferrerPageUrl=" ";}

			XmlNode onCopyright=eVideo.GetElementsByTagName("copyright")[0];
			if(onCopyright!=null){this.m_strCopyright=onCopyright.InnerText;}
			else{this.m_strCopyright=" ";}

			XmlNode onRunTime=eVideo.GetElementsByTagName("runtime")[0];
			if(onRunTime!=null){this.m_nRunTime=Int32.Parse(onRunTime.InnerText);}
			else{this.m_nRunTime=0;}

			XmlNode onCategory=eVideo.GetElementsByTagName("category")[0];
			if(onCategory!=null){this.m_strCategory=onCategory.InnerText;}
			else{this.m_strCategory=" ";}

			XmlNode onTags=eVideo.GetElementsByTagName("tags")[0];
			if(onTags!=null){this.m_strTags=onTags.InnerText;}
			else{this.m_strTags=" ";}

			XmlNode onCountry=eVideo.GetElementsByTagName("country")[0];
			if(onCountry!=null){this.m_strCountry=onCountry.InnerText;}
			else{this.m_strCountry=" ";}
			
			XmlNode onLanguage=eVideo.GetElementsByTagName("language")[0];
			if(onLanguage!=null){this.m_strLanguage=onLanguage.InnerText;}
			else{this.m_strLanguage=" ";}

			XmlNode onDateProduced=eVideo.GetElementsByTagName("dateProduced")[0];
			if(onDateProduced!=null){this.m_strDateProduced=onDateProduced.InnerText;}
			else{this.m_strDateProduced=" ";}

			XmlNode onViewCount=eVideo.GetElementsByTagName("viewCount")[0];
			if(onViewCount!=null){this.m_nViewCount=Int64.Parse(onViewCount.InnerText);}
			else{this.m_nViewCount=0;}

			XmlNode onUserRating=eVideo.GetElementsByTagName("userRating")[0];
			if(onUserRating!=null){this.m_strUserRating=onUserRating.InnerText;}
			else{this.m_strUserRating=" ";}

			XmlNode onUserRatingCount=eVideo.GetElementsByTagName("userRatingCount")[0];
			if(onUserRatingCount!=null){this.m_nUserRatingCount=Int64.Parse(onUserRatingCount.InnerText);}
			else{this.m_nUserRatingCount=0;}

			XmlNode onThumbnailUrlLarge=eVideo.GetElementsByTagName("thumbnailUrlLarge")[0];
			if(onThumbnailUrlLarge!=null){this.m_strThumbnailUrlLarge=onThumbnailUrlLarge.InnerText;}
			else{this.m_strThumbnailUrlLarge=" ";}

			// Unlike the other numeric fields, an empty adultFlag element is also accepted and
			// read as 0.
			XmlNode onAdultFlag=eVideo.GetElementsByTagName("adultFlag")[0];
			if(onAdultFlag!=null && onAdultFlag.InnerText!=""){this.m_nAdultFlag=Int32.Parse(onAdultFlag.InnerText);}
			else{this.m_nAdultFlag=0;}

			XmlNode onFormats=eVideo.GetElementsByTagName("formats")[0];
			if(onFormats!=null){this.m_strFormats=onFormats.InnerText;}
			else{this.m_strFormats=" ";}

			XmlNode onWidth=eVideo.GetElementsByTagName("width")[0];
			if(onWidth!=null){this.m_nWidth=Int32.Parse(onWidth.InnerText);}
			else{this.m_nWidth=0;}
			
			XmlNode onHeight=eVideo.GetElementsByTagName("height")[0];
			if(onHeight!=null){this.m_nHeight=Int32.Parse(onHeight.InnerText);}
			else{this.m_nHeight=0;}

			// Everything after this point builds the embed player document; the metadata fields
			// above are already filled whether or not it succeeds.
			XmlElement eVideoResultEmbedTag=(XmlElement)eVideo.GetElementsByTagName("videoResultEmbedTag")[0];
			// Without an embed tag, or with an empty one, HasEmbed stays false and no player
			// document is created.
			if(eVideoResultEmbedTag==null || eVideoResultEmbedTag.FirstChild==null){return;}
			string strOriginalEmbed=eVideoResultEmbedTag.FirstChild.OuterXml;
			
			// The embed arrives as escaped text, so turning the entity references back into angle
			// brackets lets it be parsed as real XML.
			string strEmbed=strOriginalEmbed.Replace("&lt;","<").Replace("&gt;",">");			
			
			m_docEmbed=new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
			// embed markup.
			m_docEmbed.XmlResolver=null;
			try
			{
			m_docEmbed.LoadXml(strEmbed);

			XmlElement eEmbed=(XmlElement)m_docEmbed.FirstChild;
			// Inserted ahead of the root so the file saved by WriteXml is rendered through
			// embed.xsl.
			XmlProcessingInstruction piStylesheet=m_docEmbed.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='embed.xsl'");
			m_docEmbed.InsertBefore(piStylesheet,eEmbed);
			
			if(eEmbed!=null){ProcessXmlEmbed(eEmbed);}
			
			}
			catch(Exception exc)
			{
				// Parse or processing failures are reported per video with its title; HasEmbed
				// stays false because ProcessXmlEmbed sets it last.
				MessageBox.Show(m_strTitle+":"+exc.ToString());
				}
		}
		/// <summary>
		/// Adjusts the embed element for playback and marks the video as playable. For the "Google
		/// Video" set, the style attribute is also removed so the forced width and height take
		/// effect.
		/// </summary>
		private void ProcessXmlEmbed(XmlElement eEmbed)
		{
			eEmbed.SetAttribute("width",STR_EMBED_WIDTH);
			eEmbed.SetAttribute("height",STR_EMBED_HEIGHT);
			if(m_VideoSet.Name=="Google Video")
			{
				eEmbed.RemoveAttribute("style");
			}
			// Appends to whatever src holds: "…?docid=5" becomes "…?docid=5&autoplay=1", and a
			// missing src becomes just "&autoplay=1".
			eEmbed.SetAttribute("src",eEmbed.GetAttribute("src")+"&autoplay=1");
			m_bHasEmbed=true;
			// For id 123 the file is "123.xml", a relative path, so it lands in the process's
			// current directory.
			m_strEmbedFileName=m_nId.ToString()+".xml";

		}
		/// <summary>
		/// Call only when HasEmbed is true; otherwise m_docEmbed was never created.
		/// </summary>
		public void WriteXml()
		{
			m_docEmbed.Save(this.m_strEmbedFileName);
		}
		public string EmbedSrc
		{
			get{return m_strEmbedSrc;}
		}
		public bool HasEmbed
		{
			get{return m_bHasEmbed;}
		}
		public string EmbedFileName
		{
			get{return this.m_strEmbedFileName;}
		}
		public long Id
		{
			get{return this.m_nId;}
		}
		public string Title
		{
			get{return this.m_strTitle;}
		}
		public string VideoUrl
		{
			get{return this.m_strVideoURL;}
		}
		public string ThumbnailUrl
		{
			get{return this.m_strThumbnailURL;}
		}
		public string Channel
		{
			get{return this.m_strChannel;}
		}
		public string ChannelUrl
		{
			get{return this.m_strChannelUrl;}
		}
		public string DateFound
		{
			get{return this.m_strDateFound;}
		}
		public int TextRelevancy
		{
			get{return this.m_nTextRelevancy;}
		}
		public string vRank
		{
			get{return this.m_strvRank;}
		}
		public string Description
		{
			get{return this.m_strDescription;}
		}
		public string ReferrerPageUrl
		{
			get{return this.m_strReferrerPageUrl;}
		}
		public string Copyright
		{
			get{return this.m_strCopyright;}
		}
		public int RunTime
		{
			get{return this.m_nRunTime;}
		}
		public string Category
		{
			get{return this.m_strCategory;}
		}
		public string Tags
		{
			get{return this.m_strTags;}
		}
		public string Country
		{
			get{return this.m_strCountry;}
		}
		public string Language
		{
			get{return this.m_strLanguage;}
		}
		public string DateProduced
		{
			get{return this.m_strDateProduced;}
		}
		public long ViewCount
		{
			get{return this.m_nViewCount;}
		}
		public string UserRating
		{
			get{return this.m_strUserRating;}
		}
		public long UserRatingCount
		{
			get{return this.m_nUserRatingCount;}
		}
		public string ThumbnailUrlLarge
		{
			get{return this.m_strThumbnailUrlLarge;}
		}
		public int AdultFlag
		{
			get{return this.m_nAdultFlag;}
		}
		public string Formats
		{
			get{return this.m_strFormats;}
		}
		public int Width
		{
			get{return this.m_nWidth;}
		}
		public int Height
		{
			get{return this.m_nHeight;}
		}
		public string ThumbnailFileName
		{
			get{return this.m_strThumbnailFileName;}
		}
		/// <summary>
		/// Called from the constructor, so every Video blocks on a network download unless the file
		/// already exists locally.
		/// </summary>
		private void DownloadThumbnail()
		{
			System.Net.WebClient oClient=new WebClient();
			m_strThumbnailFileName=UrlToFileName(m_strThumbnailURL);
			
			// A file already on disk under the same name is reused as a cache; download errors are
			// swallowed, leaving no file.
			if(!System.IO.File.Exists(m_strThumbnailFileName))
			{
				try
				{
				oClient.DownloadFile(m_strThumbnailURL,m_strThumbnailFileName);
				}
				catch(System.Exception){}
			}
		}
		private string UrlToFileName(string strUrl)
		{
			string[] arrParts=strUrl.Split(new Char[]{':'})[1].Split(new Char[]{'/'});
			this.m_strThumbnailFileName=arrParts[arrParts.GetUpperBound(0)];
			return m_strThumbnailFileName;
		}
	}
}
