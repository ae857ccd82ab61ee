using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALVILIN.Forms
{
	public class About : System.Windows.Forms.Form
	{
		public About()
		{
			Text = "About DALVILIN";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(360, 150);
			Label lbName = new Label();
			lbName.Text = "DALVILIN 2005";
			lbName.Font = new Font("Verdana", 12F, FontStyle.Bold);
			lbName.ForeColor = Color.Navy;
			lbName.SetBounds(20, 15, 320, 25);
			Label lbVersion = new Label();
			// Read from the assembly at run time, so it follows the built version number.
			lbVersion.Text = "Version " + GetType().Assembly.GetName().Version;
			lbVersion.SetBounds(20, 45, 320, 20);
			Label lbCopyright = new Label();
			lbCopyright.Text = "Copyright© 2005 Northwind Wellness Inc.";
			lbCopyright.SetBounds(20, 70, 320, 20);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.SetBounds(255, 110, 85, 28);
			btnOK.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { lbName, lbVersion, lbCopyright, btnOK });
			AcceptButton = btnOK;
			Load += new EventHandler(About_Load);
		}

		private void About_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}
	}
}
