/*
 * Downloads two channel playlists (television and radio) as XML, keeps a local per-user XML file
 * holding favorites, recently played channels and a personal channel list, and shows any of these
 * as a tree in a WinForms TreeView. Initialize must run first: it loads both playlists and the
 * user document, creating the user file with an empty skeleton when it is missing or unreadable,
 * then fills the two recent-channel queues from it. The Show methods each clear the shared tree
 * and rebuild it from one document, attaching a Channel to every channel node's Tag. The add and
 * remove methods edit the in-memory user document; only CreateUserInfoFile and SaveUserInfo write
 * it to disk, and UploadMyChannels posts its MyChannels section to a server.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace NetTv
{
    /// <summary>
    /// Holds one TreeView and three XmlDocuments for its whole life. Every public method after
    /// Initialize assumes the user document has a PlayList root whose Favorites, Recent and
    /// MyChannels sections each contain Radio and Television elements, as CreateUserInfoFile builds
    /// them.
    /// </summary>
    internal class PlayListManager
    {
        /// <summary>
        /// Values of the ChannelType attribute in both downloaded playlists and the user file;
        /// XmlElementToChannel reads them and ChannelToXmlElement writes them back.
        /// </summary>
        const string CHANNEL_TYPE_RADIO = "1"; //as in xml file
        const string CHANNEL_TYPE_TELEVISION = "2"; //as in xml file

        /// <summary>
        /// Fetched once by Initialize; the television document feeds the country and genre views,
        /// and the radio document feeds the radio country view.
        /// </summary>
        const string PLAYLIST_URL_TELEVISION = "http://www.playlists.example/PlayList_Television.xml";
        const string PLAYLIST_URL_RADIO = "http://www.playlists.example/PlayList_Radio.xml";

        /// <summary>
        /// A relative path, so the file is read and written in the process's current directory.
        /// </summary>
        const string USER_INFO_FILE = "UserInfo.xml";

        /// <summary>
        /// Image indices into the TreeView's image list. Several share a value, so country and
        /// genre nodes look alike, as do the roots of the Favorites, Recent and My Channels views.
        /// </summary>
        const int IDX_IMG_NETTV = 0;
        const int IDX_IMG_COUNTRY = 1;
        const int IDX_IMG_GENRE = 1;
        const int IDX_IMG_REALPLAYER = 2;
        const int IDX_IMG_MEDIAPLAYER = 3;
        const int IDX_IMG_FAVORITES = 0;
        const int IDX_IMG_RECENT = 0;
        const int IDX_IMG_MYCHANNELS = 0;

        /// <summary>
        /// Capacity of each recent queue: AddRecent drops the oldest entry once a queue already
        /// holds this many.
        /// </summary>
        const int MAX_ITEMS = 10;

        /// <summary>
        /// Downloaded playlists, read only by the Show methods and never saved.
        /// </summary>
        private XmlDocument m_docPlayListTelevision;
        private XmlDocument m_docPlayListRadio;
        private XmlDocument m_docUserInfo;  //UserInfo.xml

        /// <summary>
        /// Recent channels in play order, oldest at the head. SaveRecent copies them into the user
        /// document in that order, so LoadRecentChannels restores the same order on the next run.
        /// </summary>
        private Queue m_qRecentTelevision;
        private Queue m_qRecentRadio;

        /// <summary>
        /// Shared by every Show method, each of which clears it before rebuilding.
        /// </summary>
        private TreeView m_tvw;

        public PlayListManager(TreeView tvw)
        {
            m_docPlayListTelevision = new XmlDocument();
            // A null resolver keeps Load from fetching external resources, such as DTDs, that the
            // XML refers to.
            m_docPlayListTelevision.XmlResolver = null;
            m_docPlayListRadio = new XmlDocument();
            m_docPlayListRadio.XmlResolver = null;
            m_docUserInfo = new XmlDocument();
            m_docUserInfo.XmlResolver = null;
            m_qRecentTelevision = new Queue();
            m_qRecentRadio = new Queue();
            m_tvw = tvw;
        }

        /// <summary>
        /// Returns false if either playlist cannot be opened or the user file cannot be created. On
        /// success, the user document has a root element before LoadRecentChannels reads it. Errors
        /// while parsing a downloaded playlist are not caught here and reach the caller.
        /// </summary>
        public bool Initialize()
        {
            //Load the XML from web
            //Add a fake user agent while connecting to the xml files.
            WebClient wc = new WebClient();
            wc.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
            Stream stream = null;
            
            
                
                // Only OpenRead is guarded. A failure to connect shows the exception and a
                // message, then returns before the radio playlist or the user file is touched.
                try
                {
                    stream = wc.OpenRead(PLAYLIST_URL_TELEVISION);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    MessageBox.Show("The connection to the Internet has been broken.Please connect to the Internet and Restart NetTV.If you are connected to the internet,please contact webmaster@playlists.example for assistance");
                    return false;    
                }
                
                // The using blocks dispose the client and the stream once the document is parsed,
                // and also when Load throws.
                using(wc)
                using(stream)
                    m_docPlayListTelevision.Load(stream);

                // A second client is used for the radio list because the first one was disposed by
                // the using block above.
                WebClient wc1 = new WebClient();
                wc1.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                Stream stream1 = null;
                
                    
                    try
                    {
                        stream1 = wc1.OpenRead(PLAYLIST_URL_RADIO);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        MessageBox.Show("The connection to the Internet has been broken.Please connect to the Internet and Restart NetTV.If you are connected to the internet,please contact webmaster@playlists.example for assistance");
                        return false;
                    }
                    
                    using(wc1)
                    using(stream1)
                        m_docPlayListRadio.Load(stream1);

                //Load the XML from local source
                bool bLoadUserInfoFile = true;
                // A missing file and an unreadable one lead to the same path: a fresh skeleton is
                // created and saved.
                if(File.Exists(USER_INFO_FILE))
                {
                    try
                    {
                        m_docUserInfo.Load(USER_INFO_FILE);
                    }
                    catch(Exception)
                    {
                        // A failed Load can leave the document partly filled, so it is emptied
                        // before CreateUserInfoFile adds the new root.
                        m_docUserInfo.RemoveAll();
                        MessageBox.Show("Invalid User Information File!A New File will be created");
                        bLoadUserInfoFile = false;
                        
                    }
                    
                    
                }
                else
                    bLoadUserInfoFile = false;

                // Both branches end in LoadRecentChannels; with a new file the queues simply stay
                // empty, because the new Recent sections have no children.
                if(!bLoadUserInfoFile)
                {
                   if(CreateUserInfoFile())
                   {
                       LoadRecentChannels();
                       return true;
                   }
                   else
                   {
                       return false;
                   }
                }
                else
                {
                    LoadRecentChannels();
                    return true;
                }
            
         
        }

        /// <summary>
        /// Builds PlayList with Favorites, Recent and MyChannels, each holding an empty Radio and
        /// an empty Television element, then saves it. The document must be empty on entry, since
        /// an XmlDocument accepts only one root element and AppendChild would throw.
        /// </summary>
        public bool CreateUserInfoFile()
        {
            XmlElement eRoot = m_docUserInfo.CreateElement("PlayList");
            m_docUserInfo.AppendChild(eRoot);

            //Favorites
            XmlElement eFavorites = m_docUserInfo.CreateElement("Favorites");
            eRoot.AppendChild(eFavorites);
            //Radio
            XmlElement eRadioFav = m_docUserInfo.CreateElement("Radio");
            eFavorites.AppendChild(eRadioFav);
            //Television
            XmlElement eTelevisionFav = m_docUserInfo.CreateElement("Television");
            eFavorites.AppendChild(eTelevisionFav);

            //Recent
            XmlElement eRecent = m_docUserInfo.CreateElement("Recent");
            eRoot.AppendChild(eRecent);
            //Radio
            XmlElement eRadioRec = m_docUserInfo.CreateElement("Radio");
            eRecent.AppendChild(eRadioRec);
            //Television
            XmlElement eTelevisionRec = m_docUserInfo.CreateElement("Television");
            eRecent.AppendChild(eTelevisionRec);

            //MyChannels
            XmlElement eMyChannels = m_docUserInfo.CreateElement("MyChannels");
            eRoot.AppendChild(eMyChannels);
            //Radio
            XmlElement eRadioMyCh = m_docUserInfo.CreateElement("Radio");
            eMyChannels.AppendChild(eRadioMyCh);
            //Television
            XmlElement eTelevisionMyCh = m_docUserInfo.CreateElement("Television");
            eMyChannels.AppendChild(eTelevisionMyCh);

            // If the save fails, the skeleton still stays in memory, but Initialize reports
            // failure by returning false.
            try
            {
                m_docUserInfo.Save(USER_INFO_FILE);
                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show("Unable to create UserInfo File!Please contact webmaster@playlists.example for assistance:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the first Recent element below the root and appends its Radio and Television
        /// children to the queues in document order. The queues are not cleared first.
        /// </summary>
        public void LoadRecentChannels()
        {
            //Recent
            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eRecent = (XmlElement)ePlayList.GetElementsByTagName("Recent").Item(0);
            XmlElement eRadio = (XmlElement)eRecent.GetElementsByTagName("Radio").Item(0);
            // Each child is cast to XmlElement, so the section is expected to hold only the
            // Channel elements that ChannelToXmlElement writes.
            foreach(XmlElement eChannel in eRadio.ChildNodes)
            {
                Channel objChannel = XmlElementToChannel(eChannel);
                m_qRecentRadio.Enqueue(objChannel);
            }

            XmlElement eTelevision = (XmlElement)eRecent.GetElementsByTagName("Television").Item(0);
            foreach(XmlElement eChannel in eTelevision.ChildNodes)
            {
                Channel objChannel = XmlElementToChannel(eChannel);
                m_qRecentTelevision.Enqueue(objChannel);
            }
        }

        /// <summary>
        /// Channels are matched by Name only, so replaying a channel already in the queue leaves
        /// its position unchanged and skips the save. When a queue holds 10 entries, adding an
        /// eleventh dequeues the oldest, so the count stays at 10.
        /// </summary>
        public void AddRecent(Channel objChannel)
        {
            if(objChannel.ChannelType == ChannelTypes.ctTelevision)
            {
				foreach(Channel ch in m_qRecentTelevision) {
					if(ch.Name == objChannel.Name) {
                        return;
                    }
                }
                if(m_qRecentTelevision.Count == MAX_ITEMS)
                    m_qRecentTelevision.Dequeue();
                m_qRecentTelevision.Enqueue(objChannel);
            }
            else if(objChannel.ChannelType == ChannelTypes.ctRadio)
            {
				foreach(Channel ch in m_qRecentRadio) {
					if(ch.Name == objChannel.Name) {
						return;
					}
				}
                if(m_qRecentRadio.Count == MAX_ITEMS)
                    m_qRecentRadio.Dequeue();
                m_qRecentRadio.Enqueue(objChannel);
            }

            // Reached only when the channel was new. SaveRecent updates the document, not the
            // file.
            SaveRecent(objChannel.ChannelType);
        }


        /// <summary>
        /// Replaces the chosen Recent section rather than editing it: the old Radio or Television
        /// element is removed, a new empty one is appended after the remaining sibling, and the
        /// queue is written into it oldest first. For example, a radio queue holding A, B, C
        /// produces a Radio element with Channel children A, B, C. Lookups go through
        /// GetElementsByTagName, so the swapped sibling order does not matter. The change stays in
        /// memory until SaveUserInfo runs.
        /// </summary>
        public void SaveRecent(ChannelTypes ct)
        {
            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eRecent = (XmlElement)ePlayList.GetElementsByTagName("Recent").Item(0);
            if(ct == ChannelTypes.ctRadio)
            {
                XmlElement eRadio = (XmlElement)eRecent.GetElementsByTagName("Radio").Item(0);
                eRecent.RemoveChild(eRadio);
                eRadio = m_docUserInfo.CreateElement("Radio");
                eRecent.AppendChild(eRadio);
                foreach(Channel objChannel in m_qRecentRadio)
                {
                    XmlElement eCh = ChannelToXmlElement(m_docUserInfo,objChannel);
                    eRadio.AppendChild(eCh);
                }
            }
            else if(ct == ChannelTypes.ctTelevision)
            {
                XmlElement eTelevision = (XmlElement)eRecent.GetElementsByTagName("Television").Item(0);
                eRecent.RemoveChild(eTelevision);
                eTelevision = m_docUserInfo.CreateElement("Television");
                eRecent.AppendChild(eTelevision);
                foreach(Channel objChannel in m_qRecentTelevision)
                {
                    XmlElement eCh = ChannelToXmlElement(m_docUserInfo,objChannel);
                    eTelevision.AppendChild(eCh);
                }
            }
        }

        /// <summary>
        /// Refuses a channel whose Name already appears in the matching My Channels section,
        /// showing a message and leaving the document untouched. Otherwise it appends the channel
        /// and redraws the tree as the My Channels view.
        /// </summary>
        public void AddChannel(Channel objChannel)
        {
            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eMyChannels = (XmlElement)ePlayList.GetElementsByTagName("MyChannels").Item(0);
            XmlElement eRadio = (XmlElement)eMyChannels.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eMyChannels.GetElementsByTagName("Television").Item(0);
            if(objChannel.ChannelType == ChannelTypes.ctRadio)
            {
                foreach(XmlElement eCh in eRadio.ChildNodes)
                {
                    if(eCh.GetAttribute("Name") == objChannel.Name)
                    {
                        MessageBox.Show("Channel " + objChannel.Name + " already exists in \"My Channels\"\\Radio");
                        return;
                    }
                }
            }
            else if(objChannel.ChannelType == ChannelTypes.ctTelevision)
            {
                foreach(XmlElement eCh in eTelevision.ChildNodes)
                {
                    if(eCh.GetAttribute("Name") == objChannel.Name)
                    {
                        MessageBox.Show("Channel " + objChannel.Name + " already exists in \"My Channels\"\\Television");
                        return;
                    }
                }
            }

            // A channel of neither type is not appended, but the tree is still redrawn.
            if(objChannel.ChannelType == ChannelTypes.ctRadio)
                eRadio.AppendChild(ChannelToXmlElement(m_docUserInfo,objChannel));
            else if(objChannel.ChannelType == ChannelTypes.ctTelevision)
                eTelevision.AppendChild(ChannelToXmlElement(m_docUserInfo,objChannel));

            ShowChannelsMyChannels();
        }

        /// <summary>
        /// Removes the first entry with the same Name and redraws My Channels; when nothing
        /// matches, the tree is left as it was.
        /// </summary>
        public void RemoveChannel(Channel objChannel)
        {
            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eMyChannels = (XmlElement)ePlayList.GetElementsByTagName("MyChannels").Item(0);
            XmlElement eRadio = (XmlElement)eMyChannels.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eMyChannels.GetElementsByTagName("Television").Item(0);

            if(objChannel.ChannelType == ChannelTypes.ctRadio)
            {
                foreach(XmlElement eCh in eRadio.ChildNodes)
                {
                    if(eCh.GetAttribute("Name") == objChannel.Name)
                    {
                        // Returning right after RemoveChild ends the foreach over the live
                        // ChildNodes list, which the removal has just changed.
                        eRadio.RemoveChild(eCh);
                        ShowChannelsMyChannels();
                        return;
                    }
                }
            }
            else if(objChannel.ChannelType == ChannelTypes.ctTelevision)
            {
                foreach(XmlElement eCh in eTelevision.ChildNodes)
                {
                    if(eCh.GetAttribute("Name") == objChannel.Name)
                    {
                        eTelevision.RemoveChild(eCh);
                        ShowChannelsMyChannels();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a Countries root with one node per Country element in the television playlist and
        /// one leaf per channel under each. The country list is read from the first child of the
        /// document's first node, and each country's channels are the children of its first child
        /// element.
        /// </summary>
        public void ShowChannelsCountrywise()
        {
            m_tvw.Nodes.Clear();
            TreeNode tnRoot = m_tvw.Nodes.Add("Countries","Countries",IDX_IMG_NETTV,IDX_IMG_NETTV);
            XmlElement eRoot = (XmlElement)m_docPlayListTelevision.FirstChild.FirstChild;
            XmlNodeList nlCountry = eRoot.GetElementsByTagName("Country");
            foreach(XmlElement eCountry in nlCountry)
            {
                TreeNode tnCountry = tnRoot.Nodes.Add(eCountry.GetAttribute("Name"),eCountry.GetAttribute("Name"),IDX_IMG_COUNTRY,IDX_IMG_COUNTRY);
                XmlElement eChannels = (XmlElement)eCountry.FirstChild;
                foreach(XmlElement eChannel in eChannels.ChildNodes)
                {
                    TreeNode tnChannel;
                    // Format RMP selects IDX_IMG_REALPLAYER. Any other value, including the empty
                    // string GetAttribute returns for a missing attribute, selects
                    // IDX_IMG_MEDIAPLAYER.
                    if(eChannel.GetAttribute("Format").CompareTo("RMP") == 0)
                        tnChannel = tnCountry.Nodes.Add(eChannel.GetAttribute("Name"),eChannel.GetAttribute("Name"),IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                    else
                        tnChannel = tnCountry.Nodes.Add(eChannel.GetAttribute("Name"),eChannel.GetAttribute("Name"),IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                    // The Tag carries the Channel rebuilt from the element, which is null when its
                    // ChannelType is neither of the two values.
                    tnChannel.Tag = XmlElementToChannel(eChannel);
                }
            }
            // Only the root is expanded; country nodes start collapsed.
            m_tvw.Nodes[0].Expand();
        }

        /// <summary>
        /// Follows the same pattern one level deeper (Genre, then Category, then channels), reading
        /// from the sibling that follows the country list in the television playlist.
        /// </summary>
        public void ShowChannelsGenrewise()
        {
            m_tvw.Nodes.Clear();
            TreeNode tnRoot = m_tvw.Nodes.Add("Genres","Genres",IDX_IMG_NETTV,IDX_IMG_NETTV);
            XmlElement eRoot = (XmlElement)m_docPlayListTelevision.FirstChild.FirstChild.NextSibling;
            XmlNodeList nlGenre = eRoot.GetElementsByTagName("Genre");
            foreach(XmlElement eGenre in nlGenre)
            {
                TreeNode tnGenre = tnRoot.Nodes.Add(eGenre.GetAttribute("Name"),eGenre.GetAttribute("Name"),IDX_IMG_GENRE,IDX_IMG_GENRE);
                XmlElement eCategories = (XmlElement)eGenre.FirstChild;
                foreach(XmlElement eCategory in eCategories.ChildNodes)
                {
                    // The category key joins the genre and category names with '!'. A category
                    // named Pop under Music gets the key Music!Pop, so it stays distinct from a
                    // Pop category under another genre.
                    TreeNode tnCategory = tnGenre.Nodes.Add(eGenre.GetAttribute("Name") + "!" + eCategory.GetAttribute("Name"),eCategory.GetAttribute("Name"),IDX_IMG_GENRE,IDX_IMG_GENRE);
                    XmlElement eChannels = (XmlElement)eCategory.FirstChild;
                    foreach(XmlElement eChannel in eChannels.ChildNodes)
                    {
                        TreeNode tnChannel;
                        if(eChannel.GetAttribute("Format").CompareTo("RMP") == 0)
                            tnChannel = tnCategory.Nodes.Add(eChannel.GetAttribute("Name"),eChannel.GetAttribute("Name"),IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                        else
                            tnChannel = tnCategory.Nodes.Add(eChannel.GetAttribute("Name"),eChannel.GetAttribute("Name"),IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                        tnChannel.Tag = XmlElementToChannel(eChannel);
                    }
                }
            }
            m_tvw.Nodes[0].Expand();
        }

        /// <summary>
        /// Shows the two Favorites sections of the user document under fixed Radio and Television
        /// nodes. These grouping nodes carry no Tag; only channel leaves do.
        /// </summary>
        public void ShowChannelsFavorites()
        {
            m_tvw.Nodes.Clear();
            TreeNode tnRoot = m_tvw.Nodes.Add("Favorites","Favorites",IDX_IMG_FAVORITES,IDX_IMG_FAVORITES);
            TreeNode tnRadio = tnRoot.Nodes.Add("Radio","Radio",IDX_IMG_FAVORITES,IDX_IMG_FAVORITES);
            TreeNode tnTelevision = tnRoot.Nodes.Add("Television","Television",IDX_IMG_FAVORITES,IDX_IMG_FAVORITES);

            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eFavorites = (XmlElement)ePlayList.GetElementsByTagName("Favorites").Item(0);
            XmlElement eRadio = (XmlElement)eFavorites.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eFavorites.GetElementsByTagName("Television").Item(0);

            foreach(XmlElement eChannel in eRadio.ChildNodes)
            {
                string sName = eChannel.GetAttribute("Name");
                string sFormat = eChannel.GetAttribute("Format");
                TreeNode tn = null;
                if(sFormat == "RMP")
                    tn = tnRadio.Nodes.Add(sName,sName,IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                else
                    tn = tnRadio.Nodes.Add(sName,sName,IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                tn.Tag = XmlElementToChannel(eChannel);
            }
            foreach(XmlElement eChannel in eTelevision.ChildNodes)
            {
                string sName = eChannel.GetAttribute("Name");
                string sFormat = eChannel.GetAttribute("Format");
                TreeNode tn = null;
                if(sFormat == "RMP")
                    tn = tnTelevision.Nodes.Add(sName,sName,IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                else
                    tn = tnTelevision.Nodes.Add(sName,sName,IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                tn.Tag = XmlElementToChannel(eChannel);
            }
            m_tvw.Nodes[0].Expand();
        }

        /// <summary>
        /// Reads the Recent sections of the document rather than the queues. The two match because
        /// AddRecent rewrites the document through SaveRecent after each change.
        /// </summary>
        public void ShowChannelsRecent()
        {
            m_tvw.Nodes.Clear();
            TreeNode tnRoot = m_tvw.Nodes.Add("Recent","Recent",IDX_IMG_RECENT,IDX_IMG_RECENT);
            TreeNode tnRadio = tnRoot.Nodes.Add("Radio","Radio",IDX_IMG_RECENT,IDX_IMG_RECENT);
            TreeNode tnTelevision = tnRoot.Nodes.Add("Television","Television",IDX_IMG_RECENT,IDX_IMG_RECENT);

            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eRecent = (XmlElement)ePlayList.GetElementsByTagName("Recent").Item(0);
            XmlElement eRadio = (XmlElement)eRecent.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eRecent.GetElementsByTagName("Television").Item(0);

            foreach(XmlElement eChannel in eRadio.ChildNodes)
            {
                string sName = eChannel.GetAttribute("Name");
                string sFormat = eChannel.GetAttribute("Format");
                TreeNode tn = null;
                if(sFormat == "RMP")
                    tn = tnRadio.Nodes.Add(sName,sName,IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                else
                    tn = tnRadio.Nodes.Add(sName,sName,IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                tn.Tag = XmlElementToChannel(eChannel);
            }
            foreach(XmlElement eChannel in eTelevision.ChildNodes)
            {
                string sName = eChannel.GetAttribute("Name");
                string sFormat = eChannel.GetAttribute("Format");
                TreeNode tn = null;
                if(sFormat == "RMP")
                    tn = tnTelevision.Nodes.Add(sName,sName,IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                else
                    tn = tnTelevision.Nodes.Add(sName,sName,IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                tn.Tag = XmlElementToChannel(eChannel);
            }
            m_tvw.Nodes[0].Expand();
        }

        /// <summary>
        /// Also serves as the refresh after AddChannel and RemoveChannel, so a successful edit of
        /// My Channels leaves this view on screen.
        /// </summary>
        public void ShowChannelsMyChannels()
        {
            m_tvw.Nodes.Clear();
            TreeNode tnRoot = m_tvw.Nodes.Add("MyChannels","MyChannels",IDX_IMG_MYCHANNELS,IDX_IMG_MYCHANNELS);
            TreeNode tnRadio = tnRoot.Nodes.Add("Radio","Radio",IDX_IMG_MYCHANNELS,IDX_IMG_MYCHANNELS);
            TreeNode tnTelevision = tnRoot.Nodes.Add("Television","Television",IDX_IMG_MYCHANNELS,IDX_IMG_MYCHANNELS);

            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eMyChannels = (XmlElement)ePlayList.GetElementsByTagName("MyChannels").Item(0);
            XmlElement eRadio = (XmlElement)eMyChannels.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eMyChannels.GetElementsByTagName("Television").Item(0);

            foreach(XmlElement eChannel in eRadio.ChildNodes)
            {
                string sName = eChannel.GetAttribute("Name");
                string sFormat = eChannel.GetAttribute("Format");
                TreeNode tn = null;
                if(sFormat == "RMP")
                    tn = tnRadio.Nodes.Add(sName,sName,IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                else
                    tn = tnRadio.Nodes.Add(sName,sName,IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                tn.Tag = XmlElementToChannel(eChannel);
            }
            foreach(XmlElement eChannel in eTelevision.ChildNodes)
            {
                string sName = eChannel.GetAttribute("Name");
                string sFormat = eChannel.GetAttribute("Format");
                TreeNode tn = null;
                if(sFormat == "RMP")
                    tn = tnTelevision.Nodes.Add(sName,sName,IDX_IMG_REALPLAYER,IDX_IMG_REALPLAYER);
                else
                    tn = tnTelevision.Nodes.Add(sName,sName,IDX_IMG_MEDIAPLAYER,IDX_IMG_MEDIAPLAYER);
                tn.Tag = XmlElementToChannel(eChannel);
            }
            m_tvw.Nodes[0].Expand();
        }

        /// <summary>
        /// Sends the MyChannels section's outer XML, together with the stored email, as URL-encoded
        /// form fields. The server's reply is received into res and not used. Any exception, from
        /// the lookup or from the request, is shown in a message box and not rethrown.
        /// </summary>
        public void UploadMyChannels()
        {
            try
            {
                string url = "http://" + GlobalConstants.STR_SERVER + "/UpdateMyChannelsXML.asp";
                XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
                XmlElement eMyChannels = (XmlElement)ePlayList.GetElementsByTagName("MyChannels").Item(0);

                string sXml = eMyChannels.OuterXml;
                // EscapeDataString encodes characters such as <, > and & so the XML survives as
                // one form value; for example, <MyChannels> becomes %3CMyChannels%3E.
                string str = "Email=" + Uri.EscapeDataString(Program.strEmail) + "&MyChannelsXml=" + Uri.EscapeDataString(sXml);
                HttpServiceProvider hsp = new HttpServiceProvider();
                string res;
                hsp.ProcessHttpPostRequest(url,str,out res);
                
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Appends the channel to Favorites Radio when it is a radio channel, and to Television for
        /// any other type, without redrawing the tree. The Favorites view shows it the next time
        /// ShowChannelsFavorites runs.
        /// </summary>
        public void AddToFavorites(Channel objChannel)
        {
            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eFavorites = (XmlElement)ePlayList.GetElementsByTagName("Favorites").Item(0);
            XmlElement eRadio = (XmlElement)eFavorites.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eFavorites.GetElementsByTagName("Television").Item(0);
            if(objChannel.ChannelType == ChannelTypes.ctRadio)
                eRadio.AppendChild(ChannelToXmlElement(m_docUserInfo,objChannel));
            else
                eTelevision.AppendChild(ChannelToXmlElement(m_docUserInfo,objChannel));
        }

        /// <summary>
        /// Removes the first Favorites entry with the same Name and redraws the Favorites view. As
        /// in RemoveChannel, returning right after RemoveChild leaves the changed ChildNodes loop
        /// at once.
        /// </summary>
        public void RemoveFromFavorites(Channel objChannel)
        {
            XmlElement ePlayList = (XmlElement)m_docUserInfo.FirstChild;
            XmlElement eFavorites = (XmlElement)ePlayList.GetElementsByTagName("Favorites").Item(0);
            XmlElement eRadio = (XmlElement)eFavorites.GetElementsByTagName("Radio").Item(0);
            XmlElement eTelevision = (XmlElement)eFavorites.GetElementsByTagName("Television").Item(0);

            if(objChannel.ChannelType == ChannelTypes.ctRadio)
            {
                foreach(XmlElement eCh in eRadio.ChildNodes)
                {
                    if(eCh.GetAttribute("Name") == objChannel.Name)
                    {
                        eRadio.RemoveChild(eCh);
                        ShowChannelsFavorites();
                        return;
                    }
                }
            }
            else if(objChannel.ChannelType == ChannelTypes.ctTelevision)
            {
                foreach(XmlElement eCh in eTelevision.ChildNodes)
                {
                    if(eCh.GetAttribute("Name") == objChannel.Name)
                    {
                        eTelevision.RemoveChild(eCh);
                        ShowChannelsFavorites();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the whole user document, including recent, favorites and My Channels changes made
        /// since the last save. A failure is reported in a message box and not thrown.
        /// </summary>
        public void SaveUserInfo()
        {
            try
            {
                m_docUserInfo.Save(USER_INFO_FILE);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Failed to save user information " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns null when ChannelType is neither "1" nor "2". The other four attributes are
        /// passed as strings, empty when the attribute is missing.
        /// </summary>
        private Channel XmlElementToChannel(XmlElement eChannel)
        {
            Channel objChannel = null;
            if(eChannel.GetAttribute("ChannelType") == CHANNEL_TYPE_RADIO)
                objChannel = new Channel(eChannel.GetAttribute("Name"),eChannel.GetAttribute("Format"),eChannel.GetAttribute("Media"),
                    eChannel.GetAttribute("Website"),ChannelTypes.ctRadio);
            else if(eChannel.GetAttribute("ChannelType") == CHANNEL_TYPE_TELEVISION)
                objChannel = new Channel(eChannel.GetAttribute("Name"),eChannel.GetAttribute("Format"),eChannel.GetAttribute("Media"),
                    eChannel.GetAttribute("Website"),ChannelTypes.ctTelevision);
            return objChannel;
        }

        /// <summary>
        /// The inverse of XmlElementToChannel for the five attributes. Any type other than radio is
        /// written as television, so such a channel reads back as television.
        /// </summary>
        private XmlElement ChannelToXmlElement(XmlDocument doc,Channel objChannel)
        {
            XmlElement eChannel = doc.CreateElement("Channel");
            eChannel.SetAttribute("Name",objChannel.Name);
            eChannel.SetAttribute("Format",objChannel.Format);
            eChannel.SetAttribute("Media",objChannel.Media);
            eChannel.SetAttribute("Website",objChannel.Website);
            if(objChannel.ChannelType == ChannelTypes.ctRadio)
                eChannel.SetAttribute("ChannelType",CHANNEL_TYPE_RADIO);
            else
                eChannel.SetAttribute("ChannelType",CHANNEL_TYPE_TELEVISION);
            return eChannel;
        }

        // show radio channels countrywise
        public void ShowRadioChannelsCountrywise()
        {
            // Mirrors ShowChannelsCountrywise but reads the radio playlist, expecting the same
            // layout: countries under the first child of its first node, and channels under each
            // country's first child.
            m_tvw.Nodes.Clear();
            TreeNode tnRoot = m_tvw.Nodes.Add("Countries", "Countries", IDX_IMG_NETTV, IDX_IMG_NETTV);
            XmlElement eRoot = (XmlElement)m_docPlayListRadio.FirstChild.FirstChild;
            XmlNodeList nlCountry = eRoot.GetElementsByTagName("Country");
            foreach (XmlElement eCountry in nlCountry)
            {
                TreeNode tnCountry = tnRoot.Nodes.Add(eCountry.GetAttribute("Name"), eCountry.GetAttribute("Name"), IDX_IMG_COUNTRY, IDX_IMG_COUNTRY);
                XmlElement eChannels = (XmlElement)eCountry.FirstChild;
                foreach (XmlElement eChannel in eChannels.ChildNodes)
                {
                    TreeNode tnChannel;
                    if (eChannel.GetAttribute("Format").CompareTo("RMP") == 0)
                        tnChannel = tnCountry.Nodes.Add(eChannel.GetAttribute("Name"), eChannel.GetAttribute("Name"), IDX_IMG_REALPLAYER, IDX_IMG_REALPLAYER);
                    else
                        tnChannel = tnCountry.Nodes.Add(eChannel.GetAttribute("Name"), eChannel.GetAttribute("Name"), IDX_IMG_MEDIAPLAYER, IDX_IMG_MEDIAPLAYER);
                    tnChannel.Tag = XmlElementToChannel(eChannel);
                }
            }
            m_tvw.Nodes[0].Expand();
        }
    }
}
