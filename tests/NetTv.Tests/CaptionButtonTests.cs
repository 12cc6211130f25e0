using System.Drawing;
using Xunit;

namespace NetTv.Tests
{
	public class CaptionButtonTests
	{
		[Fact]
		public void PaintClipsTheButtonToItsCapsule()
		{
			CaptionButton.CaptionButton cpBtn = new CaptionButton.CaptionButton();
			cpBtn.Size = new Size(510, 38);
			cpBtn.Text = "NetTV";
			using (Bitmap bmp = new Bitmap(510, 38))
				cpBtn.DrawToBitmap(bmp, new Rectangle(0, 0, 510, 38));
			Assert.True(cpBtn.Region.IsVisible(new Point(255, 19)));
			Assert.False(cpBtn.Region.IsVisible(new Point(0, 0)));
		}
	}
}
