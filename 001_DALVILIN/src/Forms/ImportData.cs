using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Adds the clients and measurements of an Export Data file, the clients under new ids.
	/// </summary>
	public class ImportData : System.Windows.Forms.Form
	{
		private TextBox txtFile = new TextBox();

		public ImportData()
		{
			Text = "Import Data";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 120);
			Label lbFile = new Label();
			lbFile.Text = "Add the clients and measurements of the exported file:";
			lbFile.SetBounds(20, 15, 420, 20);
			txtFile.SetBounds(20, 40, 325, 22);
			Button btnBrowse = new Button();
			btnBrowse.Text = "Browse...";
			btnBrowse.SetBounds(355, 38, 85, 26);
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			Button btnImport = new Button();
			btnImport.Text = "Import";
			btnImport.SetBounds(260, 80, 85, 28);
			btnImport.Click += new EventHandler(btnImport_Click);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.SetBounds(355, 80, 85, 28);
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lbFile, txtFile, btnBrowse, btnImport, btnClose });
			CancelButton = btnClose;
			Load += new EventHandler(ImportData_Load);
		}

		private void ImportData_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				txtFile.Text = dialog.FileName;
		}

		/// <summary>
		/// Reads every row into its object before adding any, so a file that is not an export
		/// (no Client or Measurement table, other columns or types) adds nothing.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			if (!File.Exists(txtFile.Text))
			{
				myMsgbox.Warning(this, "Please choose a file.");
				return;
			}
			ArrayList clients = new ArrayList(), measurements = new ArrayList();
			try
			{
				DataSet ds = new DataSet();
				ds.ReadXml(txtFile.Text);
				foreach (DataRow row in ds.Tables["Client"].Rows)
				{
					Client client = new Client();
					CBO.FillObject(row, client);
					clients.Add(client);
				}
				foreach (DataRow row in ds.Tables["Measurement"].Rows)
				{
					Measurement measurement = new Measurement();
					CBO.FillObject(row, measurement);
					measurements.Add(measurement);
				}
			}
			catch (Exception)
			{
				myMsgbox.Warning(this, "This file is not a DALVILIN data export; nothing was imported.");
				return;
			}
			Hashtable newIDs = new Hashtable();
			foreach (Client client in clients)
			{
				int oldID = client.ClientID;
				client.ClientID = 0;
				client.ClientID = ClientDB.Insert(client);
				newIDs[oldID] = client.ClientID;
			}
			MeasurementDB measurementDB = new MeasurementDB();
			foreach (Measurement measurement in measurements)
			{
				if (!newIDs.Contains(measurement.ClientID)) continue;
				measurement.ClientID = (int)newIDs[measurement.ClientID];
				measurementDB.Insert(measurement);
				if (measurement.Notes != "")
					MeasurementDB.SaveMeasurementNotes((int)DataAccess.ExecuteScalar("SELECT @@IDENTITY"), measurement.Notes);
			}
			// MeasurementDB.Insert rewrote each client's LastMeasure: the file's value is put back.
			foreach (Client client in clients)
				DataAccess.ExecuteNonQuery("update Client set LastMeasure=? where ClientID=?", client.LastMeasure, client.ClientID);
			if (DALVILINApp.getMainForm() != null)
				DALVILINApp.getMainForm().getClientManager().reloadData();
			myMsgbox.Message(this, clients.Count + " clients were imported.");
			DialogResult = DialogResult.OK;
		}
	}
}
