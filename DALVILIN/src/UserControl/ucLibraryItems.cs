/*
 * Edits a library item's pattern as a grid: one row per measure point and five checkboxes per row,
 * under the Red-, Yellow-, Normal, Yellow+ and Red+ headings. loadcontrols builds the labels and
 * checkboxes at run time and must run before the other public methods, which all use the shared
 * checkboxes array. Each row maps to one byte through the bits table. refresh ticks boxes from an
 * item's bytes, getPattern packs the ticks back into 12 bytes, and blank resets every row to the
 * third column only. The paint handler draws the background and row lines at the same spacing the
 * built controls use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DALVILIN.UserControl
{
	/// <summary>
	/// Summary description for ucLibraryItems.
	/// </summary>
	public class ucLibraryItems : System.Windows.Forms.UserControl
	{

		private const int DEF_ROW_HEIGHT	= 22;
		private const int DEF_LABEL_WIDTH	= 80;
		private const int DEF_LEFT_MARGIN	= 10;
		private const int DEF_TOP_MARGIN	= 30;
		private System.Windows.Forms.Label lbTitle3;
		private System.Windows.Forms.Label lbTitle4;
		private System.Windows.Forms.Label lbTitle5;
		private System.Windows.Forms.Label lbTitle2;
		private System.Windows.Forms.Label lbTitle1;

		private System.Windows.Forms.CheckBox[,] checkboxes;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The bit for each column, left to right: column 0 is 0x10 and column 2 is 0x01, so a byte
		/// of 0x11 ticks the first and third boxes.
		/// </summary>
		private byte[] bits = new byte[]{0x10, 0x08, 0x01, 0x02, 0x04,};

		public ucLibraryItems()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbTitle3 = new System.Windows.Forms.Label();
			this.lbTitle4 = new System.Windows.Forms.Label();
			this.lbTitle5 = new System.Windows.Forms.Label();
			this.lbTitle2 = new System.Windows.Forms.Label();
			this.lbTitle1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbTitle3
			// 
			this.lbTitle3.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle3.Location = new System.Drawing.Point(280, 8);
			this.lbTitle3.Name = "lbTitle3";
			this.lbTitle3.Size = new System.Drawing.Size(71, 16);
			this.lbTitle3.TabIndex = 2;
			this.lbTitle3.Text = "Normal";
			this.lbTitle3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbTitle4
			// 
			this.lbTitle4.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle4.Location = new System.Drawing.Point(360, 8);
			this.lbTitle4.Name = "lbTitle4";
			this.lbTitle4.Size = new System.Drawing.Size(71, 16);
			this.lbTitle4.TabIndex = 3;
			this.lbTitle4.Text = "Yellow+";
			this.lbTitle4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbTitle5
			// 
			this.lbTitle5.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle5.Location = new System.Drawing.Point(440, 8);
			this.lbTitle5.Name = "lbTitle5";
			this.lbTitle5.Size = new System.Drawing.Size(71, 16);
			this.lbTitle5.TabIndex = 4;
			this.lbTitle5.Text = "Red+";
			this.lbTitle5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbTitle2
			// 
			this.lbTitle2.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle2.Location = new System.Drawing.Point(200, 8);
			this.lbTitle2.Name = "lbTitle2";
			this.lbTitle2.Size = new System.Drawing.Size(71, 16);
			this.lbTitle2.TabIndex = 1;
			this.lbTitle2.Text = "Yellow-";
			this.lbTitle2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbTitle1
			// 
			this.lbTitle1.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle1.Location = new System.Drawing.Point(120, 8);
			this.lbTitle1.Name = "lbTitle1";
			this.lbTitle1.Size = new System.Drawing.Size(71, 16);
			this.lbTitle1.TabIndex = 0;
			this.lbTitle1.Text = "Red-";
			this.lbTitle1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ucLibraryItems
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lbTitle5);
			this.Controls.Add(this.lbTitle4);
			this.Controls.Add(this.lbTitle3);
			this.Controls.Add(this.lbTitle2);
			this.Controls.Add(this.lbTitle1);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucLibraryItems";
			this.Size = new System.Drawing.Size(512, 328);
			this.Load += new System.EventHandler(this.ucLibraryItems_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucLibraryItems_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		public void loadcontrols()
		{
			// The designer adds five title labels, and each point adds six controls. After one
			// call with any points the count exceeds ten, so a later call returns without
			// rebuilding.
			if (this.Controls.Count > 10)
				return;
			// Fixed at 12 rows of 5, indexed by point order. blank and getPattern expect all 12
			// rows to be filled.
			checkboxes = new CheckBox[12,5];
			int i=0;
			foreach (DALVILIN.Class.MeasurePoint point in DALVILIN.Class.DALVILINApp.MeasurePoints.Items)
			{
				buildLabel(point.pointname, i);
				buildCheckboxes(i++);
			}
		}

		public void refresh(DALVILIN.Class.LibraryItem item)
		{
			if (item == null)
				return;
			// Rows follow item.b, so a shorter array leaves the later rows as they were.
			for (int i=0; i<item.b.Length; i++)
				refresh_a_row(i, item.b[i]);
		}

		public void blank()
		{
			for (int row=0; row<12; row++)
			{
				for (int col=0; col<5; col++)
				{
					// Ticks only column 2, the Normal column, so getPattern then reads 0x01 for
					// every row.
					checkboxes[row,col].Checked = col == 2;
				}
			}
		}

		// The ticked boxes read back into the 12 pattern bytes, with the bit map refresh uses.
		public byte[] getPattern()
		{
			byte[] b = new byte[12];
			for (int row=0; row<12; row++)
				for (int col=0; col<5; col++)
					if (checkboxes[row,col].Checked) b[row] |= bits[col];
			return b;
		}

		private void refresh_a_row(int row, byte B)
		{
			for (int i=0; i<5; i++)
			{
				getChkbox(row,i).Checked = ((B & bits[i])!=0);
			}
		}
	
		private CheckBox getChkbox(int row, int col)
		{
			return checkboxes[row,col];
		}

		private void buildLabel(string meridianName, int row)
		{
			Label l = new Label();
			l.Text = meridianName;
			l.TextAlign = ContentAlignment.MiddleLeft;
			// Row 0 sits at y=32, 2 px below the first grid line at 30, and each later row is 22
			// px lower. The 18 px height fits inside the band.
			l.Top = row * DEF_ROW_HEIGHT + DEF_TOP_MARGIN + 2;
			l.Height = 18;
			l.Left = DEF_LEFT_MARGIN;
			l.Width = DEF_LABEL_WIDTH;
			l.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
			l.BackColor = Color.Transparent;
			this.Controls.Add(l);
		}

		private void buildCheckboxes(int row)
		{
			for (int col=0; col<5; col++)
			{
				CheckBox cb = new CheckBox();
				cb.Text = "";
				// Columns sit 80 px apart from x=140, so column 2 lands at 300, under the Normal
				// title that spans 280 to 351.
				cb.Left = 140+col*DEF_LABEL_WIDTH;
				cb.Top = row * DEF_ROW_HEIGHT + DEF_TOP_MARGIN + 2;
				cb.Height = 18;
				cb.Width = 20;
				cb.Name = String.Format("chk{0:00}{1:00}", row, col);
				cb.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				cb.BackColor = Color.Transparent;
				cb.FlatStyle = FlatStyle.Flat;
				this.Controls.Add(cb);
				checkboxes[row,col] =cb;
			}
		}
		private void ucLibraryItems_Load(object sender, System.EventArgs e)
		{

		}

		private void ucLibraryItems_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0,0,this.Width,this.Height), Color.LightSkyBlue, Color.White, LinearGradientMode.Vertical);
			e.Graphics.FillRectangle(lgb, new Rectangle(0,0,this.Width,this.Height));
			lgb.Dispose();
			// Thirteen lines bound the 12 rows: the first at y=30 and the last at 30+12*22=294.
			for (int i=0; i<13; i++)
			{
				int y = DEF_ROW_HEIGHT*i + DEF_TOP_MARGIN;
				e.Graphics.DrawLine(Pens.Navy, 0, y, this.Width, y);
			}
			// Height is reset on every paint to 294, the y of the last grid line.
			this.Height = 294;
		}

	}
}
