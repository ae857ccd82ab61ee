/*
 * Lists the herbs from the Herb table sorted by name and shows the text of the selected one in a
 * read-only box. The loaded table is kept, so a selection reads its text without another query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// The herbs of the Herb table by name; the picked herb's text beside them.
	/// </summary>
	public class InformationHerb : System.Windows.Forms.Form
	{
		private ListBox lstHerbs = new ListBox();
		private TextBox txtHerb = new TextBox();
		private DataTable mHerbs;

		public InformationHerb()
		{
			Text = "Herbal Information";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(520, 320);
			lstHerbs.SetBounds(15, 15, 160, 250);
			lstHerbs.SelectedIndexChanged += new EventHandler(lstHerbs_SelectedIndexChanged);
			txtHerb.Multiline = true;
			txtHerb.ReadOnly = true;
			txtHerb.ScrollBars = ScrollBars.Vertical;
			txtHerb.Font = lstHerbs.Font = new Font("Verdana", 9.75F);
			txtHerb.SetBounds(190, 15, 315, 250);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.SetBounds(420, 280, 85, 28);
			btnClose.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { lstHerbs, txtHerb, btnClose });
			AcceptButton = btnClose;
			Load += new EventHandler(InformationHerb_Load);
		}

		private void InformationHerb_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
			mHerbs = DataAccess.getDataSet("Select HerbName, HerbText from Herb order by HerbName").Tables[0];
			// Items are added in row order, so a list index is also the row index the selection
			// handler uses.
			foreach (DataRow row in mHerbs.Rows)
				lstHerbs.Items.Add(row["HerbName"].ToString());
			// Selecting the first herb raises SelectedIndexChanged, which fills the text; an empty
			// table leaves both blank.
			if (lstHerbs.Items.Count > 0) lstHerbs.SelectedIndex = 0;
		}

		private void lstHerbs_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is -1 when nothing is selected.
			if (lstHerbs.SelectedIndex >= 0)
				txtHerb.Text = mHerbs.Rows[lstHerbs.SelectedIndex]["HerbText"].ToString();
		}
	}
}
