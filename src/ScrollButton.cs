using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedGrid
{
	/// <summary>
	/// Specifies the direction of the scroll button.
	/// </summary>
	public enum ScrollButtonDirection
	{
		/// <summary>
		/// The button is the up arrow.
		/// </summary>
		Up,

		/// <summary>
		/// The button is the down arrow.
		/// </summary>
		Down,

		/// <summary>
		/// The button is the left arrow.
		/// </summary>
		Left,

		/// <summary>
		/// The button is the right arrow.
		/// </summary>
		Right
	}

	/// <summary>
	/// Specifies a control that provides scroll behavior, similar to that supported by ScrollBar, but appears as a regular button with an icon pointing in the given direction.
	/// </summary>
	public class ScrollButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// Gets or sets a value that references the internal scroll button value.
		/// </summary>
		private System.Windows.Forms.ScrollButton m_InternalScrollButtonType = System.Windows.Forms.ScrollButton.Down;

		/// <summary>
		/// Gets or sets the default scroll button type.
		/// </summary>
		private ScrollButtonDirection				m_ScrollButtonType = ScrollButtonDirection.Down;

		/// <summary>
		/// Gets or sets the appearance of the button.
		/// </summary>
		private System.Windows.Forms.ButtonState		m_ButtonState = System.Windows.Forms.ButtonState.Normal;

		/// <summary>
		/// Gets or sets a value that indicates whether the button is pushed.
		/// </summary>
		private bool m_IsPushed = false;

		/// <summary>
		/// The arrow's font, shared by every button so that none allocates its own.
		/// </summary>
		private static readonly System.Drawing.Font m_ArrowFont = new System.Drawing.Font("Arial",16);

		/// <summary>
		/// The arrow is drawn as text, so this font sets its size.
		/// </summary>
		public ScrollButton()
		{
			this.Font = m_ArrowFont;
		}

		/// <summary>
		/// Hide the text value as the button contains an arrow to symbolise the scroll direction.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string Text
		{
			// Text is neither shown in the designer nor serialized; setting ScrollButtonType
			// overwrites it with the arrow.
			get{return base.Text;}
			set{base.Text = value;}
		}
	
		/// <summary>
		/// Overrides the control's paint method with regards to the new ButtonState rule.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			//Do default paints
			base.OnPaint (e);
			
			// Do the requested paint
			ControlPaint.DrawScrollButton ( e.Graphics , this.ClientRectangle, m_InternalScrollButtonType, m_IsPushed?ButtonState.Pushed:m_ButtonState);
		}

		/// <summary>
		/// While this flag is set, OnPaint draws the pushed state whatever ButtonState says.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			m_IsPushed = true;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// Refresh repaints at once so the button leaves the pushed look as soon as the mouse
			// is released.
			m_IsPushed = false;
			this.Refresh();
		}
	
		/// <summary>
		/// Gets or sets the direction of the arrow on the button.
		/// </summary>
		[Browsable(true)]
		[Description("The direction of the arrow on the button.")]
		[Category("Appearance")]
		public ScrollButtonDirection ScrollButtonType
		{
			get { return this.m_ScrollButtonType; }
			set
			{
				// The matching System.Windows.Forms.ScrollButton drives
				// ControlPaint.DrawScrollButton. A value outside the four cases leaves both it and
				// Text unchanged.
				this.m_ScrollButtonType = value;

				// map internal scrollbutton type
				// use arrow symbol as text as FlatStyle is appears always flat.
				switch(value)
				{
					case ScrollButtonDirection.Down :
						this.m_InternalScrollButtonType = System.Windows.Forms.ScrollButton.Down;
						this.Text = Convert.ToString('▼');
						break;

					case ScrollButtonDirection.Up :
						this.m_InternalScrollButtonType = System.Windows.Forms.ScrollButton.Up;
						this.Text = Convert.ToString('▲');
						break;

					case ScrollButtonDirection.Left :
						this.m_InternalScrollButtonType = System.Windows.Forms.ScrollButton.Left;
						this.Text = Convert.ToString('◄');
						break;

					case ScrollButtonDirection.Right :
						this.m_InternalScrollButtonType = System.Windows.Forms.ScrollButton.Right;
						this.Text = Convert.ToString('►');
						break;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the appearance of the button.
		/// </summary>
		[Category("Appearance")]
		[Browsable( true)]
		[Description ( "Specifies the appearance of a button.")]
		public System.Windows.Forms.ButtonState ButtonState
		{
			get {	return this.m_ButtonState; }

			set
			{
				// Refresh repaints immediately, so a state change shows without waiting for the
				// next paint.
				this.m_ButtonState = value;
				//Refresh painting
				this.Refresh();
			}
		}
	}
}
