/*
 * Edits the program settings in a dialog: a text box for each name in mNames, the show-tips and
 * regular-user check boxes, and Save and Cancel. Load reads each value from the settings store.
 * Save writes them all back, commits with writeToDB and closes with OK, while Cancel closes
 * without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// The settings the program reads: the clinic and report texts, the treatment tabs, show tips
	/// and regular user. Save writes them; Cancel leaves them.
	/// </summary>
	public class ApplicationSetting : System.Windows.Forms.Form
	{
		/// <summary>
		/// mNames and mLabels are matched by index, and mBoxes is sized from mNames, so both arrays
		/// must keep the same length and order.
		/// </summary>
		private static readonly string[] mNames = { "ClinicName", "Address1", "Address2", "Address3", "Phone", "ReportTitle1", "ReportTitle2", "AcupunctureTabs" };
		private static readonly string[] mLabels = { "Clinic name", "Address line 1", "Address line 2", "Address line 3", "Phone", "Report title 1", "Report title 2", "Treatment tabs" };
		private TextBox[] mBoxes = new TextBox[mNames.Length];
		private CheckBox chkShowTips = new CheckBox();
		private CheckBox chkRegularUser = new CheckBox();

		public ApplicationSetting()
		{
			Text = "Application Setting";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(420, 350);
			for (int i = 0; i < mNames.Length; i++)
			{
				Label label = new Label();
				label.Text = mLabels[i];
				// Rows sit 28 pixels apart, so the eighth, Treatment tabs, has its box at y 211,
				// and the tabs hint at 238 falls just under it.
				label.SetBounds(20, 18 + i * 28, 110, 20);
				mBoxes[i] = new TextBox();
				mBoxes[i].SetBounds(135, 15 + i * 28, 265, 22);
				Controls.Add(label);
				Controls.Add(mBoxes[i]);
			}
			Label lbTabs = new Label();
			lbTabs.Text = "Separate the tabs with |";
			lbTabs.SetBounds(135, 238, 265, 18);
			chkShowTips.Text = "Show tips at start-up";
			chkShowTips.SetBounds(135, 260, 265, 24);
			chkRegularUser.Text = "Regular user";
			chkRegularUser.SetBounds(135, 284, 265, 24);
			Button btnSave = new Button();
			btnSave.Text = "Save";
			btnSave.SetBounds(220, 315, 85, 28);
			btnSave.Click += new EventHandler(btnSave_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(315, 315, 85, 28);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lbTabs, chkShowTips, chkRegularUser, btnSave, btnCancel });
			AcceptButton = btnSave;
			CancelButton = btnCancel;
			Load += new EventHandler(ApplicationSetting_Load);
		}

		private void ApplicationSetting_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
			AppSettingDB settings = DALVILINApp.getAppSettingDB();
			for (int i = 0; i < mNames.Length; i++)
				mBoxes[i].Text = settings.getSetting(mNames[i]);
			// Any stored value but exactly "NO", empty included, shows the box checked.
			chkShowTips.Checked = settings.getSetting("ShowTips") != "NO";
			// The check box shows the flag the program holds, not the stored setting that Save
			// writes.
			chkRegularUser.Checked = DALVILINApp.isRegularUser;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			AppSettingDB settings = DALVILINApp.getAppSettingDB();
			for (int i = 0; i < mNames.Length; i++)
				settings.saveSetting(mNames[i], mBoxes[i].Text);
			settings.saveSetting("ShowTips", chkShowTips.Checked ? "YES" : "NO");
			// Stored under the key "Regular User" as "true" or "false".
			settings.saveSetting("Regular User", chkRegularUser.Checked ? "true" : "false");
			// Committed once, after every value is set.
			settings.writeToDB();
			DialogResult = DialogResult.OK;
		}
	}
}
