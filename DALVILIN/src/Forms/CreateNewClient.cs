/*
 * Shows a form for a new client's details and saves them. Save checks the entered client, inserts
 * it, closes the form and reloads the main form's client list. The details control fills the space
 * between a title docked on top and a button panel docked below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Enters a new client: the client's fields and Save, which inserts the client and reloads
	/// the client manager's list.
	/// </summary>
	public class CreateNewClient : System.Windows.Forms.Form
	{
		private UserControl.ClientInformation ucClientInfo = new UserControl.ClientInformation();

		public CreateNewClient()
		{
			Text = "New Client";
			ClientSize = new Size(640, 520);
			Label lbTitle = new Label();
			lbTitle.Text = "New Client";
			lbTitle.Font = new Font("Verdana", 12F, FontStyle.Bold);
			lbTitle.ForeColor = Color.Navy;
			lbTitle.Dock = DockStyle.Top;
			lbTitle.Height = 37;
			ucClientInfo.Dock = DockStyle.Fill;
			Panel panelbuttons = new Panel();
			panelbuttons.Dock = DockStyle.Bottom;
			panelbuttons.Height = 50;
			Infragistics.Win.Misc.UltraButton btnSave = new Infragistics.Win.Misc.UltraButton();
			btnSave.Text = "Save";
			btnSave.SetBounds(120, 12, 90, 28);
			btnSave.Click += new EventHandler(btnSave_Click);
			panelbuttons.Controls.Add(btnSave);
			// The filling control is added before the docked ones, so they take their edges first
			// and it fills what is left.
			Controls.Add(ucClientInfo);
			Controls.Add(panelbuttons);
			Controls.Add(lbTitle);
			Load += new EventHandler(CreateNewClient_Load);
		}

		private void CreateNewClient_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			ucClientInfo.saveClientInfo();
			Client client = ucClientInfo.getClient();
			// An empty client, or a date of birth that is given but is not a date, stops the save
			// with a warning and keeps the form open; an empty date is allowed.
			if (client.isEmpty())
			{
				myMsgbox.Warning(this, "Please enter the client's information.");
				return;
			}
			if (client.DOB != "" && !Tools.IsDate(client.DOB))
			{
				myMsgbox.Warning(this, "The date of birth is not a valid date.");
				return;
			}
			ClientDB.Insert(client);
			Close();
			DALVILINApp.getMainForm().getClientManager().reloadData();
		}
	}
}
