/*
 * Shows one tip picked at random from a fixed list, with a Close button and a "show tips" check
 * box. When the form closes with the box unticked, ShowTips is saved as NO and the settings are
 * written to the database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// The tip shown at start-up; unticking "show tips" keeps it from showing next time.
	/// </summary>
	public class Tip : System.Windows.Forms.Form
	{
		private static readonly string[] mTips = {
			"Click a client's first or last name in the client list to open the client's information.",
			"Click the \"Last Measurement\" cell of a client to see the chart of that measurement.",
			"Calibrate the device before a measurement.",
			"Use the letter buttons under the client list to find clients by last name." };
		private Label lbTip = new Label();
		private CheckBox chkShowTips = new CheckBox();

		public Tip()
		{
			Text = "Tip of the Day";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(400, 170);
			lbTip.SetBounds(20, 20, 360, 80);
			lbTip.Font = new Font("Verdana", 9.75F);
			// Next(mTips.Length) returns 0 to 3 here, so any of the four tips can show.
			lbTip.Text = mTips[new Random().Next(mTips.Length)];
			chkShowTips.Text = "Show tips at start-up";
			// Ticked by default, so just closing the form writes nothing.
			chkShowTips.Checked = true;
			chkShowTips.SetBounds(20, 125, 200, 24);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.SetBounds(295, 125, 85, 28);
			btnClose.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { lbTip, chkShowTips, btnClose });
			AcceptButton = btnClose;
			Load += new EventHandler(Tip_Load);
			Closed += new EventHandler(Tip_Closed);
		}

		private void Tip_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void Tip_Closed(object sender, EventArgs e)
		{
			// Only the unticked case writes a setting. Leaving the box ticked never saves a YES
			// back.
			if (!chkShowTips.Checked)
			{
				DALVILINApp.getAppSettingDB().saveSetting("ShowTips", "NO");
				DALVILINApp.getAppSettingDB().writeToDB();
			}
		}
	}
}
