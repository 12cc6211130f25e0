using System.Drawing;
using System.Linq;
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
			cpBtn.BackColor = Color.SteelBlue;
			cpBtn.ForeColor = Color.White;
			using (Bitmap bmp = new Bitmap(510, 38))
			{
				cpBtn.DrawToBitmap(bmp, new Rectangle(0, 0, 510, 38));
				// The text stands at the left, over the back colour; the base button's own centred
				// text and face don't show through.
				Assert.Contains(Enumerable.Range(20, 40), x => bmp.GetPixel(x, 22).ToArgb() != Color.SteelBlue.ToArgb());
				for (int x = 100; x < 400; x += 2)
					for (int y = 3; y < 35; y++)
						Assert.Equal(Color.SteelBlue.ToArgb(), bmp.GetPixel(x, y).ToArgb());
			}
			Assert.True(cpBtn.Region.IsVisible(new Point(255, 19)));
			Assert.False(cpBtn.Region.IsVisible(new Point(0, 0)));
		}
	}
}
