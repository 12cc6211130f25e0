using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace NetTv.Tests
{
	[Collection("Server")]
	public class VideoSearchTests
	{
		/// <summary>
		/// The fixture is taken only so the shared server is running.
		/// </summary>
		public VideoSearchTests(ServerFixture server)
		{
		}

		static string[] Titles(frmMain frm)
		{
			return frm.lstVideos.Items.Cast<Video>().Select(v => v.Title).ToArray();
		}

		[Fact]
		public void CountryPagesSearchesAndPlaysAVideo()
		{
			frmMain frm = Ui.OpenMain("videos@search.example");
			frm.cboCountry.SelectedIndex = 0;
			VideoSet vs = (VideoSet)frm.cboCountry.SelectedItem;
			// The first page holds 10 of the 11 videos, with the count taken from
			// totalResultsAvailable, and the adult video is expected to be left out.
			Assert.Equal(10, frm.lstVideos.Items.Count);
			Assert.Equal("Rock Music Live in Chicago", Titles(frm)[0]);
			Assert.DoesNotContain("Adult Late Show", Titles(frm));
			Assert.Equal("11 videos", frm.lblCount.Text);

			// With 11 results and pages of 10, both the next and the last page start at 10 and
			// hold only the eleventh video.
			Ui.Click(frm.btnNext);
			Assert.Equal(10, vs.CurrentPosition);
			Assert.Equal(new[] { "Space Launch Coverage" }, Titles(frm));
			Ui.Click(frm.btnPrevious);
			Assert.Equal(0, vs.CurrentPosition);
			Ui.Click(frm.btnLast);
			Assert.Equal(10, vs.CurrentPosition);
			Assert.Equal(new[] { "Space Launch Coverage" }, Titles(frm));

			// Every word must occur in the title, description or tags, ignoring case, so two
			// videos match.
			frm.txtSearch.Text = "rock music";
			Ui.Click(frm.btnSearch);
			Assert.Equal(new[] { "Rock Music Live in Chicago", "Rock Music Classics" }, Titles(frm));
			Assert.Contains("rock music", frm.lblPage.Text);
			// An empty search goes back to the whole list for the country.
			frm.txtSearch.Text = "";
			Ui.Click(frm.btnSearch);
			Assert.Equal(10, frm.lstVideos.Items.Count);

			// Selecting a video is expected to show the browser and to write the thumbnail and an
			// embed file named after the Id, 485 by 380 with autoplay.
			frm.lstVideos.SelectedIndex = 0;
			Video objVideo = (Video)frm.lstVideos.SelectedItem;
			Assert.True(frm.wbVideo.Visible);
			Assert.True(File.Exists(objVideo.ThumbnailFileName));
			XmlDocument doc = new XmlDocument();
			doc.Load(objVideo.Id + ".xml");
			XmlElement eEmbed = doc.DocumentElement;
			Assert.Equal("485", eEmbed.GetAttribute("width"));
			Assert.Equal("380", eEmbed.GetAttribute("height"));
			Assert.EndsWith("&autoplay=1", eEmbed.GetAttribute("src"));

			// India's cricket video has an empty embed tag: it is listed, without a player.
			Assert.Equal(0, Ui.ClosingMessageBoxes(() => frm.cboCountry.SelectedIndex = 2));
			Assert.False(frm.lstVideos.Items.Cast<Video>().Single(v => v.Title == "Cricket Test Highlights").HasEmbed);
			frm.Close();
		}

		[Fact]
		public void ServiceErrorLeavesTheListEmpty()
		{
			frmMain frm = Ui.OpenMain("error@search.example");
			// This country has an empty second argument. The server is expected to answer with an
			// Error, shown as one message, leaving the list empty.
			frm.cboCountry.Items.Add(new VideoSetCountry("Nowhere", "", 10, 0));
			int nMessages = Ui.ClosingMessageBoxes(() => frm.cboCountry.SelectedIndex = frm.cboCountry.Items.Count - 1);
			Assert.Equal(1, nMessages);
			Assert.Empty(Titles(frm));
			frm.Close();
		}
	}
}
