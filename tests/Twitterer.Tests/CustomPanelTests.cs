/*
 * Draws a 50 by 50 CustomPanel, red to blue, into a bitmap for each gradient mode and checks
 * pixels: each end of the gradient axis takes one color, pixels across the axis match, and None
 * fills plain red.
 */
using System.Drawing;
using CSharpCustomPanelControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Twitterer.Tests
{
	public class CustomPanelTests
	{
		private static Bitmap Draw(LinearGradientMode mode)
		{
			using (CustomPanel panel = new CustomPanel())
			{
				panel.Size = new Size(50, 50);
				panel.BackColor = Color.Red;
				panel.BackColor2 = Color.Blue;
				panel.GradientMode = mode;
				Bitmap bitmap = new Bitmap(50, 50);
				panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 50, 50));
				return bitmap;
			}
		}

		[Fact]
		public void PaintsGradientInTheDirectionOfGradientMode()
		{
			Bitmap vertical = Draw(LinearGradientMode.Vertical);
			Assert.True(vertical.GetPixel(25, 1).R > 200 && vertical.GetPixel(25, 1).B < 50);
			Assert.True(vertical.GetPixel(25, 48).B > 200 && vertical.GetPixel(25, 48).R < 50);
			// A vertical gradient changes only with y, so both ends of row 25 match.
			Assert.Equal(vertical.GetPixel(1, 25), vertical.GetPixel(48, 25));

			Bitmap horizontal = Draw(LinearGradientMode.Horizontal);
			Assert.True(horizontal.GetPixel(1, 25).R > 200 && horizontal.GetPixel(48, 25).B > 200);
			Assert.Equal(horizontal.GetPixel(25, 1), horizontal.GetPixel(25, 48));
		}

		[Fact]
		public void NonePaintsSolidBackColor()
		{
			Bitmap none = Draw(LinearGradientMode.None);
			Assert.Equal(Color.Red.ToArgb(), none.GetPixel(1, 1).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), none.GetPixel(48, 48).ToArgb());
		}
	}
}
