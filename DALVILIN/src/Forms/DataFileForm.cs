/*
 * Builds the shared dialog for choosing a data file: a path box, a Browse button filled from the
 * file dialog a subclass passes in, an action button the subclass wires to its own handler, and
 * Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALVILIN.Forms
{
	/// <summary>
	/// The layout that Export Data and Import Data share: a file chosen with a file dialog, and
	/// the button that acts on it.
	/// </summary>
	public class DataFileForm : System.Windows.Forms.Form
	{
		protected TextBox txtFile = new TextBox();
		protected Button btnAction = new Button();
		private FileDialog mDialog;

		/// <summary>
		/// Protected so only subclasses build it; the dialog passed in, save or open, decides how
		/// Browse behaves and is given the XML filter.
		/// </summary>
		protected DataFileForm(string title, string prompt, string action, FileDialog dialog)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 120);
			mDialog = dialog;
			mDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
			Label lbFile = new Label();
			lbFile.Text = prompt;
			lbFile.SetBounds(20, 15, 420, 20);
			txtFile.SetBounds(20, 40, 325, 22);
			Button btnBrowse = new Button();
			btnBrowse.Text = "Browse...";
			btnBrowse.SetBounds(355, 38, 85, 26);
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			btnAction.Text = action;
			btnAction.SetBounds(260, 80, 85, 28);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.SetBounds(355, 80, 85, 28);
			// Close ends the dialog with Cancel, as does Esc through CancelButton.
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lbFile, txtFile, btnBrowse, btnAction, btnClose });
			CancelButton = btnClose;
			Load += new EventHandler(DataFileForm_Load);
		}

		private void DataFileForm_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// A cancelled dialog leaves the typed path as it was.
			if (mDialog.ShowDialog(this) == DialogResult.OK)
				txtFile.Text = mDialog.FileName;
		}
	}
}
