/*
 * Asks for a first name, last name and date of birth. OK accepts the terms only when the date is
 * empty or valid, then closes the dialog. The caller reads the trimmed terms through the getters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Asks for the terms of a client search; IsCancel stays true unless OK closes it.
	/// </summary>
	public class SearchClient : System.Windows.Forms.Form
	{
		public bool IsCancel = true;
		private TextBox txtFirstName = new TextBox();
		private TextBox txtLastName = new TextBox();
		private TextBox txtDOB = new TextBox();

		public SearchClient()
		{
			Text = "Search Client";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(330, 160);
			string[] captions = { "First Name", "Last Name", "Date of Birth" };
			TextBox[] boxes = { txtFirstName, txtLastName, txtDOB };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.Text = captions[i];
				label.SetBounds(15, 18 + i * 32, 100, 20);
				boxes[i].SetBounds(120, 15 + i * 32, 190, 22);
				Controls.Add(label);
				Controls.Add(boxes[i]);
			}
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.SetBounds(130, 120, 85, 28);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(225, 120, 85, 28);
			// Cancel, and Escape through CancelButton, close the dialog without touching IsCancel,
			// so it stays true.
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Load += new EventHandler(SearchClient_Load);
		}

		private void SearchClient_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// An empty date is allowed. A date that is filled in but invalid keeps the dialog open
			// after the warning.
			if (getDOB() != "" && !Tools.IsDate(getDOB()))
			{
				myMsgbox.Warning(this, "The date of birth is not a valid date.");
				return;
			}
			IsCancel = false;
			// When the form is shown with ShowDialog, setting DialogResult closes it.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Each getter trims, so a box holding only spaces reads as an empty string.
		/// </summary>
		public string getFirstName() { return txtFirstName.Text.Trim(); }
		public string getLastName() { return txtLastName.Text.Trim(); }
		public string getDOB() { return txtDOB.Text.Trim(); }
	}
}
