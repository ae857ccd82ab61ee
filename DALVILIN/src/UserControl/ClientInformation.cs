/*
 * Builds one label and one editor for each row of mFields, two fields per row. Each editor is tied
 * to the Client property of the same name through reflection. loadClientInfo reads the client from
 * the database and copies each property into its editor's Text. saveClientInfo copies the trimmed
 * texts back into the loaded client, or into a new one if none was loaded, and stamps
 * LastModifyDate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using DALVILIN.Class;

namespace DALVILIN.UserControl
{
	/// <summary>
	/// The fields of one client: loadClientInfo fills them from the database, saveClientInfo
	/// writes them back into the client that getClient returns.
	/// </summary>
	public class ClientInformation : System.Windows.Forms.UserControl
	{
		/// <summary>Client property and caption of each field, in screen order.</summary>
		private static readonly string[,] mFields = {
			{ "FirstName", "First Name" }, { "MiddleName", "Middle Name" }, { "LastName", "Last Name" },
			{ "Gender", "Gender" }, { "DOB", "Date of Birth" }, { "Age", "Age" },
			{ "Weight_lb", "Weight (lb)" }, { "Weight_oz", "Weight (oz)" }, { "Height_ft", "Height (ft)" },
			{ "Height_in", "Height (in)" }, { "Address1", "Address 1" }, { "Address2", "Address 2" },
			{ "City", "City" }, { "State", "State" }, { "Zip", "Zip" },
			{ "Email", "E-mail" }, { "PhoneHome", "Home Phone" }, { "PhoneMobile", "Mobile Phone" },
			{ "PhoneWork", "Work Phone" }, { "PrivateContact", "Private Contact" }, { "ClientNote", "Note" } };
		private Control[] mEditors;
		private Client mClient;

		public ClientInformation()
		{
			int count = mFields.GetLength(0);
			mEditors = new Control[count];
			for (int i = 0; i < count; i++)
			{
				// Fields fill the grid left to right. For example, i = 5 (Age) gives column 1, row
				// 2, so its label sits at (310, 72).
				int col = i % 2, row = i / 2;
				Label label = new Label();
				label.Text = mFields[i, 1];
				label.Location = new Point(10 + col * 300, 12 + row * 30);
				label.Size = new Size(110, 20);
				Control editor;
				// Gender gets a drop-down of Male and Female; every other field gets a text
				// editor.
				if (mFields[i, 0] == "Gender")
				{
					ComboBox combo = new ComboBox();
					combo.Items.AddRange(new object[] { "Male", "Female" });
					editor = combo;
				}
				else
				{
					editor = new UltraTextEditor();
				}
				editor.Name = "txt" + mFields[i, 0];
				editor.Location = new Point(120 + col * 300, 10 + row * 30);
				editor.Size = new Size(170, 22);
				// ClientNote is the last entry (index 20, column 0, row 10), so its 470 by 80 box
				// spans both columns at the bottom.
				if (mFields[i, 0] == "ClientNote")
				{
					((UltraTextEditor)editor).Multiline = true;
					editor.Size = new Size(470, 80);
				}
				Controls.Add(label);
				Controls.Add(editor);
				mEditors[i] = editor;
			}
			Size = new Size(600, 420);
		}

		public void loadClientInfo(long _ClientID)
		{
			mClient = ClientDB.Load(_ClientID);
			for (int i = 0; i < mEditors.Length; i++)
				mEditors[i].Text = (string)typeof(Client).GetProperty(mFields[i, 0]).GetValue(mClient, null);
		}

		/// <summary>Null until a client is loaded or saved.</summary>
		public Client getClient()
		{
			return mClient;
		}

		public void saveClientInfo()
		{
			// With no client loaded, saving fills a new Client instead.
			if (mClient == null) mClient = new Client();
			for (int i = 0; i < mEditors.Length; i++)
				typeof(Client).GetProperty(mFields[i, 0]).SetValue(mClient, mEditors[i].Text.Trim(), null);
			mClient.LastModifyDate = DateTime.Today;
		}
	}
}
