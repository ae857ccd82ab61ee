/*
 * Loads every Client row and every Measurement row, both ordered by id, into one DataSet as two
 * named tables and writes it to the chosen file. A blank path or a write failure shows a warning
 * and keeps the dialog open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Writes all clients and their measurements to a file, as DataSet XML with its schema.
	/// </summary>
	public class ExportData : DataFileForm
	{
		public ExportData()
			: base("Export Data", "Export all clients and their measurements to the file:", "Export", new SaveFileDialog())
		{
			btnAction.Click += new EventHandler(btnExport_Click);
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			if (txtFile.Text.Trim() == "")
			{
				myMsgbox.Warning(this, "Please choose a file.");
				return;
			}
			DataSet ds = DataAccess.getDataSet("Select * from Client order by ClientID", "Client");
			DataAccess.fillDataSet(ds, "Measurement", "Select * from Measurement order by MeasurementID");
			try
			{
				// The schema goes into the file so ImportData's ReadXml gets the column types
				// back.
				ds.WriteXml(txtFile.Text, XmlWriteMode.WriteSchema);
			}
			catch (Exception ex)
			{
				myMsgbox.Warning(this, "The file could not be written: " + ex.Message);
				return;
			}
			myMsgbox.Message(this, ds.Tables["Client"].Rows.Count + " clients and " + ds.Tables["Measurement"].Rows.Count + " measurements were exported to " + txtFile.Text + ".");
			DialogResult = DialogResult.OK;
		}
	}
}
