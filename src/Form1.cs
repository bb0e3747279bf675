/*
 * Hosts one GridExtendedScroll that fills the form and runs it as the application's main window.
 * The inner grid is configured through the wrapper's GridControl property, with 20 rows and both
 * scrollbars enabled, between BeginInit and EndInit. The scroll buttons are set to 40 by 40 and
 * centered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;

//<summary>
// Summary description for Form1
//</summary>
namespace ExtendedGrid
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
	    private ExtendedGrid.GridExtendedScroll gridExtendedScroll1;

	    private System.ComponentModel.Container components=null;

	    public Form1()
	    {
		    //
		    // Required for Windows Form Designer support
		    //
		    InitializeComponent();

	    }

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
		    if( disposing )
		    { 
			    if( components != null )
				    components.Dispose();
		    }
		    base.Dispose( disposing );
	    }

        //<summary>
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        //</summary>
        private void InitializeComponent()
        {
            this.gridExtendedScroll1 = new ExtendedGrid.GridExtendedScroll();
            ((System.ComponentModel.ISupportInitialize)(this.gridExtendedScroll1.GridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // gridExtendedScroll1
            // 
            this.gridExtendedScroll1.Controls.Add(this.gridExtendedScroll1.GridControl);
            this.gridExtendedScroll1.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // GridControl
            //
            this.gridExtendedScroll1.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExtendedScroll1.GridControl.HorizontalThumbTrack = true;
            this.gridExtendedScroll1.GridControl.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.gridExtendedScroll1.GridControl.Location = new System.Drawing.Point(0, 0);
            this.gridExtendedScroll1.GridControl.Name = "gridControl";
            this.gridExtendedScroll1.GridControl.RowCount = 20;
            this.gridExtendedScroll1.GridControl.Size = new System.Drawing.Size(292, 226);
            this.gridExtendedScroll1.GridControl.TabIndex = 2;
            this.gridExtendedScroll1.GridControl.Text = "gridControl1";
            this.gridExtendedScroll1.GridControl.VerticalThumbTrack = true;
            this.gridExtendedScroll1.GridControl.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            //
            //gridExtendedScroll1
            //
            this.gridExtendedScroll1.Location = new System.Drawing.Point(0, 0);
            this.gridExtendedScroll1.Name = "gridExtendedScroll1";
            this.gridExtendedScroll1.ScrollButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gridExtendedScroll1.ScrollButtonSize = new System.Drawing.Size(40, 40);
            this.gridExtendedScroll1.Size = new System.Drawing.Size(292, 266);
            this.gridExtendedScroll1.TabIndex = 0;
            //
            // Form1
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.gridExtendedScroll1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.gridExtendedScroll1.GridControl)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
	    static void Main() 
	    {
		    // Application.Run shows the form and blocks in its message loop until the form closes.
		    Application.Run(new Form1());
	    }
    }
}
