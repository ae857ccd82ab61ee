/*
 * Displays one measured item as a single row: name, bracketed value, status word and a gradient
 * bar filled to the value. Callers set the bar's range through MinValue and MaxValue. ItemValue
 * updates the value text and the bar together. ItemStatus recolours the value, the status and the
 * bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALVILIN.UserControl
{
	/// <summary>
	/// Summary description for ucEICItem.
	/// </summary>
	public class ucEICItem : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbItemValue;
		private System.Windows.Forms.Label lbItemName;
		private DALVILIN.Component.GradientColorBar colorbar;
		private System.Windows.Forms.Label lbItemStatus;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucEICItem()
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
			this.lbItemStatus = new System.Windows.Forms.Label();
			this.lbItemValue = new System.Windows.Forms.Label();
			this.lbItemName = new System.Windows.Forms.Label();
			this.colorbar = new DALVILIN.Component.GradientColorBar();
			this.SuspendLayout();
			// 
			// lbItemStatus
			// 
			this.lbItemStatus.ForeColor = System.Drawing.Color.Green;
			this.lbItemStatus.Location = new System.Drawing.Point(168, 2);
			this.lbItemStatus.Name = "lbItemStatus";
			this.lbItemStatus.Size = new System.Drawing.Size(80, 12);
			this.lbItemStatus.TabIndex = 22;
			this.lbItemStatus.Text = "Normal";
			// 
			// lbItemValue
			// 
			this.lbItemValue.ForeColor = System.Drawing.Color.Red;
			this.lbItemValue.Location = new System.Drawing.Point(104, 2);
			this.lbItemValue.Name = "lbItemValue";
			this.lbItemValue.Size = new System.Drawing.Size(56, 16);
			this.lbItemValue.TabIndex = 21;
			this.lbItemValue.Text = "[#8.5]";
			// 
			// lbItemName
			// 
			this.lbItemName.Location = new System.Drawing.Point(0, 2);
			this.lbItemName.Name = "lbItemName";
			this.lbItemName.Size = new System.Drawing.Size(88, 16);
			this.lbItemName.TabIndex = 20;
			this.lbItemName.Text = "[Metal]";
			this.lbItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// colorbar
			// 
			this.colorbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.colorbar.Location = new System.Drawing.Point(248, 1);
			this.colorbar.MaxValue = new System.Decimal(new int[] {
																	  100,
																	  0,
																	  0,
																	  0});
			this.colorbar.MinValue = new System.Decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
			this.colorbar.Name = "colorbar";
			this.colorbar.Size = new System.Drawing.Size(272, 16);
			this.colorbar.TabIndex = 0;
			this.colorbar.TabStop = false;
			this.colorbar.Value = new System.Decimal(new int[] {
																   50,
																   0,
																   0,
																   0});
			// 
			// ucEICItem
			// 
			this.Controls.Add(this.colorbar);
			this.Controls.Add(this.lbItemStatus);
			this.Controls.Add(this.lbItemValue);
			this.Controls.Add(this.lbItemName);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucEICItem";
			this.Size = new System.Drawing.Size(528, 18);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Write-only and passed straight to the bar, whose range stays 0 to 100, as set in the
		/// designer, until changed here.
		/// </summary>
		public decimal MaxValue
		{
			set { colorbar.MaxValue = value; }
		}

		public decimal MinValue
		{
			set { colorbar.MinValue = value; }
		}

		public string ItemName
		{
			get { return lbItemName.Text; }
			set { lbItemName.Text = value; }
		}

		public decimal ItemValue
		{
			// Reads the exact decimal kept in Tag rather than parsing the bracketed display text.
			get { return (lbItemValue.Text=="")?0:decimal.Parse(lbItemValue.Tag.ToString()); }
			set 
			{ 
				// The F format with no precision gives two decimals, so 8.5 shows as [8.50]. The
				// unrounded value goes to Tag for the getter and to the bar.
				lbItemValue.Text = String.Format("[{0:F}]" ,value);
				lbItemValue.Tag	 = value;
				colorbar.Value	 = value;
			}
		}

		public DALVILIN.Class.EICStatus ItemStatus
		{
			set 
			{
				// The status text is the enum member's name.
				lbItemStatus.Text = Enum.GetName(typeof(DALVILIN.Class.EICStatus),value);
				// Normal gives green and Tolerable gives goldenrod with a yellow bar. Any other
				// status value falls to red.
				if (value == DALVILIN.Class.EICStatus.Normal)
				{
					lbItemValue.ForeColor		= Color.Green;
					lbItemStatus.ForeColor		= Color.Green;
					colorbar.Color1				= Color.White;
					colorbar.Color2				= Color.Lime;
				}
				else if (value == DALVILIN.Class.EICStatus.Tolerable)
				{
					lbItemValue.ForeColor		= Color.Goldenrod;
					lbItemStatus.ForeColor		= Color.Goldenrod;
					colorbar.Color1				= Color.White;
					colorbar.Color2				= Color.Yellow;
				}
				else
				{
					lbItemValue.ForeColor		= Color.Red;
					lbItemStatus.ForeColor		= Color.Red;
					colorbar.Color1				= Color.White;
					colorbar.Color2				= Color.Red;
				}
			}

		}



	}
}
