using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace ExtendedGrid.Tests
{
	/// <summary>
	/// The jobs of Form1 and its GridExtendedScroll, run on the window as the program opens it.
	/// </summary>
	public class GridExtendedScrollTests : IDisposable
	{
		private Form1 m_Form = new Form1();
		private GridExtendedScroll m_Scroll;
		private GridControl m_Grid;

		public GridExtendedScrollTests()
		{
			this.m_Form.Show();
			this.m_Scroll = (GridExtendedScroll)this.Find("gridExtendedScroll1");
			this.m_Grid = this.m_Scroll.GridControl;
		}

		public void Dispose()
		{
			this.m_Form.Dispose();
		}

		private Control Find(string name)
		{
			return this.m_Form.Controls.Find(name, true)[0];
		}

		private void Click(string name, int times)
		{
			for(int i = 0; i < times; i++)
				((Button)this.Find(name)).PerformClick();
		}

		/// <summary>
		/// Which of the strip, ▲ and ▼ show, as "strip up down" with a dash for a hidden one.
		/// </summary>
		private string Shown()
		{
			return (this.Find("panelScrollButtons").Visible ? "strip " : "- ")
				+ (this.Find("btnScrollUp").Visible ? "up " : "- ")
				+ (this.Find("btnScrollDown").Visible ? "down" : "-");
		}

		[Fact]
		public void StartShowsTheGridWithOnlyTheDownButtonBelowIt()
		{
			Control strip = this.Find("panelScrollButtons");
			Assert.Equal(20, this.m_Grid.RowCount);
			Assert.Equal(266, this.m_Form.ClientSize.Height);
			Assert.Equal("strip - down", this.Shown());
			Assert.Equal(strip.Top, this.m_Grid.Bottom);
			Assert.Equal(this.m_Scroll.ClientSize.Height, strip.Bottom);
		}

		[Fact]
		public void DownButtonScrollsARowUntilTheLastRowsFit()
		{
			this.Click("btnScrollDown", 1);
			Assert.Equal(2, this.m_Grid.TopRowIndex);
			Assert.Equal("strip up down", this.Shown());

			// Header 20 and rows 8 to 20 at 15 each take 215 of the grid's 226.
			this.Click("btnScrollDown", 6);
			Assert.Equal(8, this.m_Grid.TopRowIndex);
			Assert.Equal("strip up -", this.Shown());
		}

		[Fact]
		public void UpButtonScrollsARowUntilRowOneShows()
		{
			this.Click("btnScrollDown", 2);
			this.Click("btnScrollUp", 1);
			Assert.Equal(2, this.m_Grid.TopRowIndex);
			Assert.Equal("strip up down", this.Shown());

			this.Click("btnScrollUp", 1);
			Assert.Equal(1, this.m_Grid.TopRowIndex);
			Assert.Equal("strip - down", this.Shown());
		}

		[Fact]
		public void ResizeReworksTheButtonsAndHidesTheStripWhenEveryRowFits()
		{
			this.m_Form.ClientSize = new Size(this.m_Form.ClientSize.Width, 330);
			Assert.Equal("- - -", this.Shown());
			Assert.Equal(330, this.m_Grid.Height);

			this.m_Form.ClientSize = new Size(this.m_Form.ClientSize.Width, 266);
			Assert.Equal("strip - down", this.Shown());

			// The grid alone made too low for row 1.
			this.m_Grid.Dock = DockStyle.None;
			this.m_Grid.Height = 10;
			Assert.Equal("strip up down", this.Shown());
		}

		[Fact]
		public void RowCountChangeReworksTheButtons()
		{
			this.m_Grid.RowCount = 0;
			Assert.Equal("- - -", this.Shown());

			this.m_Grid.RowCount = 30;
			Assert.Equal("strip - down", this.Shown());
		}

		[Fact]
		public void ScrollButtonSizeSizesTheButtonsTheStripAndTheContainer()
		{
			// With both buttons showing, ▲ stays beside ▼.
			this.Click("btnScrollDown", 1);
			this.m_Scroll.ScrollButtonSize = new Size(30, 50);
			Assert.Equal(new Size(30, 50), this.Find("btnScrollDown").Size);
			Assert.Equal(new Rectangle(30, 0, 30, 50), this.Find("btnScrollUp").Bounds);
			Assert.Equal(50, this.Find("panelScrollButtons").Height);
			Assert.Equal(new Size(60, 50), this.Find("panelSmallButtonContainer").Size);
		}

		[Fact]
		public void AlignmentPlacesTheContainerAndKeepsItThereOnResize()
		{
			Control strip = this.Find("panelScrollButtons");
			Control container = this.Find("panelSmallButtonContainer");
			foreach(HorizontalAlignment alignment in new HorizontalAlignment[] { HorizontalAlignment.Left, HorizontalAlignment.Center, HorizontalAlignment.Right })
			{
				this.m_Scroll.ScrollButtonsAlignment = alignment;
				this.m_Form.ClientSize = new Size(this.m_Form.ClientSize.Width + 100, 266);
				int[] expected = { 0, strip.Width - container.Width, (strip.Width - container.Width) / 2 };
				Assert.Equal(expected[(int)alignment], container.Left);
			}
		}

		[Fact]
		public void BackColorReachesTheContainerAndTheAreaBelowTheLastRow()
		{
			this.m_Scroll.BackColor = Color.Red;
			Assert.Equal(Color.Red, this.Find("panelSmallButtonContainer").BackColor);

			this.m_Grid.RowCount = 5;
			using(Bitmap bitmap = new Bitmap(this.m_Grid.Width, this.m_Grid.Height))
			{
				this.m_Grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(bitmap.Width / 2, bitmap.Height - 2).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(bitmap.Width / 2, 30).ToArgb());
			}
		}

		[Fact]
		public void ScrollButtonTypeShowsItsArrow()
		{
			ScrollButton button = new ScrollButton();
			string arrows = "";
			foreach(ScrollButtonDirection direction in new ScrollButtonDirection[] { ScrollButtonDirection.Up, ScrollButtonDirection.Down, ScrollButtonDirection.Left, ScrollButtonDirection.Right })
			{
				button.ScrollButtonType = direction;
				arrows += button.Text;
			}
			Assert.Equal("▲▼◄►", arrows);
		}
	}
}
