/*
 * Shows the picture for one measure point, taken from an image list loaded from resources, under a
 * bold label naming the point. showImage picks the picture by point index and side and sets the
 * label from the application's shared MeasurePoints list, so the same index must be valid in both.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace DALVILIN.UserControl
{
	/// <summary>
	/// Summary description for MeasurePointImages.
	/// </summary>
	public class MeasurePointImages : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.UltraWinEditors.UltraPictureBox picbox;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label lbPointName;
		private System.ComponentModel.IContainer components;

		public MeasurePointImages()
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (MeasurePointImages));
			this.picbox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lbPointName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picbox
			// 
			this.picbox.AutoSize = true;
			this.picbox.BackColor = System.Drawing.Color.White;
			this.picbox.BorderShadowColor = System.Drawing.Color.Empty;
			this.picbox.BorderShadowDepth = ((byte)(0));
			this.picbox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
			this.picbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picbox.Image = ((object)(resources.GetObject("picbox.Image")));
			this.picbox.Location = new System.Drawing.Point(0, 24);
			this.picbox.Name = "picbox";
			this.picbox.Size = new System.Drawing.Size(221, 259);
			this.picbox.TabIndex = 2;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(150, 160);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lbPointName
			// 
			this.lbPointName.BackColor = System.Drawing.Color.White;
			this.lbPointName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPointName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbPointName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPointName.Location = new System.Drawing.Point(0, 0);
			this.lbPointName.Name = "lbPointName";
			this.lbPointName.Size = new System.Drawing.Size(136, 24);
			this.lbPointName.TabIndex = 3;
			this.lbPointName.Text = "Lung 9";
			this.lbPointName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MeasurePointImages
			// 
			this.Controls.Add(this.picbox);
			this.Controls.Add(this.lbPointName);
			this.Name = "MeasurePointImages";
			this.Size = new System.Drawing.Size(136, 128);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 切换经点图片
		/// </summary>
		/// <param name="index"></param>
		public void showImage (int index, bool left)
		{
			if (left)
			{
				picbox.Image = imageList1.Images[index];
			}
			else
			{
				// Right-side pictures sit 12 places after the left ones: index 3 with left false
				// shows image 15, so the list must hold that many images or the indexer throws.
				picbox.Image = imageList1.Images[index + 12];
			}
			
			// The label comes from the same index whichever side is shown.
			lbPointName.Text = DALVILIN.Class.DALVILINApp.MeasurePoints.Items[index].PointDescription;
		}
	}
}
