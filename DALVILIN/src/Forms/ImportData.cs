using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Adds the clients and measurements of an Export Data file, the clients under new ids.
	/// </summary>
	public class ImportData : DataFileForm
	{
		public ImportData()
			: base("Import Data", "Add the clients and measurements of the exported file:", "Import", new OpenFileDialog())
		{
			btnAction.Click += new EventHandler(btnImport_Click);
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
