/*
 * Wraps a Syncfusion GridControl in a user control with a bottom-docked strip holding up and down
 * ScrollButtons, each of which moves the grid's top row by one. Grid events (top row change, rows
 * inserted or removed, resize) and the control's own resize all call UpdateScrollButtons. That
 * method shows each button only when there is something to scroll that way, and hides the whole
 * strip when neither button applies. ScrollButtonSize and ScrollButtonsAlignment size and place
 * the inner button container. The paint handler fills the area below the last row with BackColor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace ExtendedGrid
{
	/// <summary>
	/// Summary description for ExtendedScroll.
	/// </summary>
	public class GridExtendedScroll : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;

		private HorizontalAlignment m_ScrollButtonsAlignment;

		private System.Windows.Forms.Panel panelScrollButtons;
		private System.Windows.Forms.Panel panelSmallButtonContainer;
		private ExtendedGrid.ScrollButton btnScrollDown;
		private ExtendedGrid.ScrollButton btnScrollUp;
		/// <summary>
		/// Exposed through GridControl with Content serialization, so a designer writes the grid's
		/// settings as gridExtendedScroll1.GridControl.X, as the hosting form does.
		/// </summary>
		private Syncfusion.Windows.Forms.Grid.GridControl gridControl;

		/// <summary>
		/// Starts as Size.Empty, so the first nonzero size counts as a change on both axes and
		/// resizes every button.
		/// </summary>
		private Size	 m_ScrollButtonSize;

		/// <summary>
		/// Gets <see cref="GridControl"/> that belongs to <see cref="GridExtendedScroll"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Grid")]
		[Browsable(true)]
		[Description("The grid component of this user control.")]
		public Syncfusion.Windows.Forms.Grid.GridControl GridControl
		{
			get {	return this.gridControl; }
		}

		/// <summary>
		/// Gets or sets the size of the scrollbutton.
		/// </summary>
		[Browsable(true)]
		[Description("The size of each scrollbutton.")]
		[Category("Appearance")]
		public Size ScrollButtonSize
		{
			get { return this.m_ScrollButtonSize; }
			set 
			{
				// Before InitializeComponent has created the panels, only the field is stored and
				// no layout is applied.
				if(this.panelScrollButtons != null && this.panelSmallButtonContainer != null)
				{
					if(value.Height != this.m_ScrollButtonSize.Height)
						btnScrollDown.Height =
							btnScrollUp.Height =
							this.panelScrollButtons.Height =
							this.panelSmallButtonContainer.Height = value.Height;

					if(value.Width != this.m_ScrollButtonSize.Width)
					{
						btnScrollDown.Width =
							btnScrollUp.Width = value.Width;
						// The container holds the two buttons side by side; for example, width 40
						// gives a container of 80 with the up button at Left 40.
						this.panelSmallButtonContainer.Width = 2 * value.Width;
						// The up button is anchored right, so the container's change has moved it
						// too; it is put back beside the down button.
						btnScrollUp.Left = value.Width;
					}

					this.Refresh();
				}
				// The field is updated last because the comparisons above need the old size.
				this.m_ScrollButtonSize = value; 
			}
		}

		/// <summary>
		/// Gets or sets the alignment of each scrollbutton within the panel.
		/// </summary>
		[Description("The grid component of this user control.")]
		[Category("Appearance")]
		[Browsable(true)]
		public HorizontalAlignment ScrollButtonsAlignment
		{
		    get { return this.m_ScrollButtonsAlignment; }
		    set 
			{ 
				this.m_ScrollButtonsAlignment = value; 

				if(this.panelSmallButtonContainer != null)
				{
					int containerWidth, panelWidth;
				
					// Cache widths for better performance.
					containerWidth = this.panelSmallButtonContainer.Width;
					panelWidth = this.panelScrollButtons.Width;

					switch(this.ScrollButtonsAlignment)
					{
						case HorizontalAlignment.Center :
							// With a strip 368 wide and a container 80 wide, Left is (368-80)/2 =
							// 144. Anchoring only to Top makes WinForms shift the container by
							// half of any later width change, so it stays centered.
							this.panelSmallButtonContainer.Left = (panelWidth - containerWidth) / 2;
							this.panelSmallButtonContainer.Anchor = AnchorStyles.Top;
							break;

						case HorizontalAlignment.Left :
							this.panelSmallButtonContainer.Left = 0;
							this.panelSmallButtonContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left;
							break;

						case HorizontalAlignment.Right :
							// For example, 368-80 gives Left 288; the Right anchor keeps that gap
							// to the right edge as the strip resizes.
							this.panelSmallButtonContainer.Left = (panelWidth - containerWidth);
							this.panelSmallButtonContainer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the background color for the control. 
		/// </summary>
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Builds the grid above the strip of scroll buttons.
		/// </summary>
		public GridExtendedScroll()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Adding or removing rows changes both the visible range and the total row height, so the
		/// button state is recomputed.
		/// </summary>
		private void gridControl_RowsInserted(object sender, Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventArgs e)
		{
			UpdateScrollButtons();
		}

		private void gridControl_RowsRemoved(object sender, Syncfusion.Windows.Forms.Grid.GridRangeRemovedEventArgs e)
		{
			UpdateScrollButtons();
		}

		#region Public Methods
		private void UpdateScrollButtons()
		{
			bool showUpButton, showDownButton;

			// In the designer both buttons are forced on so that the strip's layout can be seen.
			if (this.DesignMode)
			{
				showUpButton = true;
				showDownButton = true;
			}
			else
			{
				
				// The up button appears only when the grid has rows and row 1 is outside the
				// visible layout, that is, when the view has been scrolled down.
				showUpButton = gridControl.RowCount > 0 && !(this.gridControl.ViewLayout.IsRowVisible(1));
				int panelHeight = 0;
				if (showUpButton)
				{
					// When the strip will show for the up button, its height is taken from the
					// space left for the grid, because the docked strip occupies it.
					panelHeight = this.panelScrollButtons.Height;
				}
				// Row 0 is the header row; its height is added because rect covers only the cells
				// from TopRowIndex through RowCount.
				int rowheight = this.gridControl.RowHeights[ 0 ];
				Rectangle rect = this.gridControl.ViewLayout.RangeInfoToRectangle( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( this.gridControl.TopRowIndex, 1, this.gridControl.RowCount, 1 ), true );

				// For example, a header of 20 and rows of 300 from the top row down, in a control
				// 328 high with a 40-high strip: 320 > 288, so the down button shows.
				showDownButton = (rowheight + rect.Height) > (this.Height-panelHeight);
				// Debug.WriteLine calls are compiled only when DEBUG is defined; this repeats the
				// rectangle computation just to log it.
				System.Diagnostics.Debug.WriteLine( string.Format("ScrollDown: {0} + {1} > {2} - {3}",this.gridControl.RowHeights[ 0 ], this.gridControl.ViewLayout.RangeInfoToRectangle( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( this.gridControl.TopRowIndex, 1, this.gridControl.RowCount, 1 ), true ).Height, this.Height, panelHeight) );

			}

			// Showing or hiding the docked strip changes the Fill-docked grid's height, which
			// raises gridControl_Resize and runs this method again with the new layout.
			this.panelScrollButtons.Visible = showUpButton || showDownButton;
			this.btnScrollDown.Visible = showDownButton;
			this.btnScrollUp.Visible = showUpButton;
		}
		#endregion

		#region Event Handling

		protected override void OnResize(EventArgs e)
		{
			base.OnResize( e );
			// The base call runs first so that docked children are laid out at the new size before
			// visibility is recomputed.
			UpdateScrollButtons();
		}

		#endregion

		#region Button Events
		private void btnScrollUp_Click(object sender, System.EventArgs e)
		{
			// The resulting TopRowChanged event recomputes which buttons stay visible.
			this.gridControl.TopRowIndex--;
		}

		private void btnScrollDown_Click(object sender, System.EventArgs e)
		{
			this.gridControl.TopRowIndex++;
		}
		#endregion

		#region Clean Up Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			// The BackColor override only forwards to the base, so this handler is what copies the
			// new color onto the inner button container.
			this.panelSmallButtonContainer.BackColor = this.BackColor;
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelScrollButtons = new System.Windows.Forms.Panel();
			this.panelSmallButtonContainer = new System.Windows.Forms.Panel();
			this.btnScrollUp = new ExtendedGrid.ScrollButton();
			this.btnScrollDown = new ExtendedGrid.ScrollButton();
			this.gridControl = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.panelScrollButtons.SuspendLayout();
			this.panelSmallButtonContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelScrollButtons
			// 
			this.panelScrollButtons.Controls.Add(this.panelSmallButtonContainer);
			this.panelScrollButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelScrollButtons.Location = new System.Drawing.Point(0, 288);
			this.panelScrollButtons.Name = "panelScrollButtons";
			this.panelScrollButtons.Size = new System.Drawing.Size(368, 40);
			this.panelScrollButtons.TabIndex = 1;
			this.panelScrollButtons.Visible = false;
			// 
			// panelSmallButtonContainer
			// 
			this.panelSmallButtonContainer.Controls.Add(this.btnScrollUp);
			this.panelSmallButtonContainer.Controls.Add(this.btnScrollDown);
			this.panelSmallButtonContainer.Location = new System.Drawing.Point(0, 0);
			this.panelSmallButtonContainer.Name = "panelSmallButtonContainer";
			this.panelSmallButtonContainer.Size = new System.Drawing.Size(80, 40);
			this.panelSmallButtonContainer.TabIndex = 0;
			// 
			// btnScrollUp
			// 
			this.btnScrollUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnScrollUp.ButtonState = System.Windows.Forms.ButtonState.Normal;
			this.btnScrollUp.Font = new System.Drawing.Font("Arial", 16F);
			this.btnScrollUp.Location = new System.Drawing.Point(40, 0);
			this.btnScrollUp.Name = "btnScrollUp";
			this.btnScrollUp.ScrollButtonType = ExtendedGrid.ScrollButtonDirection.Up;
			this.btnScrollUp.Size = new System.Drawing.Size(40, 40);
			this.btnScrollUp.TabIndex = 2;
			this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
			// 
			// btnScrollDown
			// 
			this.btnScrollDown.ButtonState = System.Windows.Forms.ButtonState.Normal;
			this.btnScrollDown.Font = new System.Drawing.Font("Arial", 16F);
			this.btnScrollDown.Location = new System.Drawing.Point(0, 0);
			this.btnScrollDown.Name = "btnScrollDown";
			this.btnScrollDown.ScrollButtonType = ExtendedGrid.ScrollButtonDirection.Down;
			this.btnScrollDown.Size = new System.Drawing.Size(40, 40);
			this.btnScrollDown.TabIndex = 1;
			this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
			// 
			// gridControl
			// 
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.HorizontalThumbTrack = true;
			this.gridControl.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(368, 288);
			this.gridControl.TabIndex = 2;
			this.gridControl.Text = "gridControl1";
			this.gridControl.VerticalThumbTrack = true;
			this.gridControl.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			this.gridControl.TopRowChanged += new Syncfusion.Windows.Forms.Grid.GridRowColIndexChangedEventHandler(this.gridControl_TopRowChanged);
			this.gridControl.RowsInserted += new Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventHandler(this.gridControl_RowsInserted);
			this.gridControl.RowsRemoved += new Syncfusion.Windows.Forms.Grid.GridRangeRemovedEventHandler(this.gridControl_RowsRemoved);
			this.gridControl.Resize += new System.EventHandler(this.gridControl_Resize);
			this.gridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl_Paint);
			// 
			// GridExtendedScroll
			// 
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.panelScrollButtons);
			this.Name = "GridExtendedScroll";
			this.Size = new System.Drawing.Size(368, 328);
			this.panelScrollButtons.ResumeLayout(false);
			this.panelSmallButtonContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private void gridControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// When no row is cut off at the bottom, the area below the last row is painted over
			// with the control's BackColor.
			if(!this.gridControl.ViewLayout.HasPartialVisibleRows)
			{
				Rectangle rect = this.gridControl.ViewLayout.RectangleBottomOfRow(this.gridControl.RowCount+1);
				e.Graphics.FillRectangle(new SolidBrush(this.BackColor), rect);
			}
		}

		private void gridControl_TopRowChanged(object sender, Syncfusion.Windows.Forms.Grid.GridRowColIndexChangedEventArgs e)
		{
			UpdateScrollButtons();
		}

		private void gridControl_Resize(object sender, System.EventArgs e)
		{
			UpdateScrollButtons();
		}
	}
}
