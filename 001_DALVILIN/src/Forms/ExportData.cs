using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Writes all clients and their measurements to a file, as DataSet XML with its schema.
	/// </summary>
	public class ExportData : System.Windows.Forms.Form
	{
		private TextBox txtFile = new TextBox();

		public ExportData()
		{
			Text = "Export Data";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 120);
			Label lbFile = new Label();
			lbFile.Text = "Export all clients and their measurements to the file:";
			lbFile.SetBounds(20, 15, 420, 20);
			txtFile.SetBounds(20, 40, 325, 22);
			Button btnBrowse = new Button();
			btnBrowse.Text = "Browse...";
			btnBrowse.SetBounds(355, 38, 85, 26);
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			Button btnExport = new Button();
			btnExport.Text = "Export";
			btnExport.SetBounds(260, 80, 85, 28);
			btnExport.Click += new EventHandler(btnExport_Click);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.SetBounds(355, 80, 85, 28);
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lbFile, txtFile, btnBrowse, btnExport, btnClose });
			CancelButton = btnClose;
			Load += new EventHandler(ExportData_Load);
		}

		private void ExportData_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
			dialog.FileName = "DALVILIN-data.xml";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				txtFile.Text = dialog.FileName;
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
