/*
 * Displays one measurement. loadData reads it, builds an Analyst and fills the value grid, the
 * five HCR rows, the six EIC items and the library explorer with the Ryodoraku analysis and the
 * matching entries. Save Notes and Print use the state it sets (client, measurement, analyst,
 * search result and id), so loadData must run first, directly or through getClientLastMeasurement.
 * Clicking a library item shows its text, and clicking a measurement in the client explorer
 * reloads the chart with it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Shows one measurement of a client: the 24 values, the HCR ratios, the EIC elements, the
	/// Ryodoraku analysis and the library entries that match, its notes, and prints the report.
	/// </summary>
	public class MeasurementChart : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ordered as the elements array in loadData, which pairs each name with its value by
		/// index.
		/// </summary>
		private static readonly string[] mEICNames = { "Metal", "Ministerial Fire", "Monarch Fire", "Earth", "Wood", "Water" };
		private UserControl.Explorbar explorbar1 = new UserControl.Explorbar();
		private UserControl.LibraryExplor libraryExplor1 = new UserControl.LibraryExplor();
		private UserControl.ucTreatment ucTreatment1 = new UserControl.ucTreatment();
		private UserControl.ucEICItem[] mEICItems = new UserControl.ucEICItem[6];
		private Label lbClientName = new Label();
		private Label lbRecordingTime = new Label();
		/// <summary>
		/// Indexed 2 * point + side, with side 0 left and 1 right, the same order as the
		/// measurement's values.
		/// </summary>
		private Label[] mValueLabels = new Label[24];
		/// <summary>
		/// Five rows, one for each HCR ratio, and four columns: name, value, range and status.
		/// </summary>
		private Label[,] mHCRLabels = new Label[5, 4];
		private TextBox txtAnalysis = new TextBox();
		private TextBox txtNotes = new TextBox();
		private Client mClient;
		private Measurement mMeasurement;
		private Analyst mAnalyst;
		private ArrayList mSearchResult;
		private long mMeasurementID;

		public MeasurementChart()
		{
			Text = "Measurement Chart";
			ClientSize = new Size(1000, 700);
			explorbar1.Dock = DockStyle.Left;
			explorbar1.Width = 168;
			explorbar1.Is_in_Chart_Form = true;
			explorbar1.myItemClick += new UserControl.ClientExploritemClick(explorbar1_myItemClick);
			libraryExplor1.Dock = DockStyle.Right;
			libraryExplor1.Width = 190;
			libraryExplor1.myItemClick += new UserControl.itemClick(libraryExplor1_myItemClick);
			Panel main = new Panel();
			main.Dock = DockStyle.Fill;
			main.AutoScroll = true;
			lbClientName.SetBounds(10, 5, 600, 25);
			lbClientName.Font = new Font("Verdana", 12F, FontStyle.Bold);
			lbClientName.ForeColor = Color.Navy;
			lbRecordingTime.SetBounds(10, 32, 600, 20);
			main.Controls.AddRange(new Control[] { lbClientName, lbRecordingTime });
			addLabel(main, "Left", 10, 80, 50);
			addLabel(main, "Right", 10, 100, 50);
			for (int point = 0; point < 12; point++)
			{
				addLabel(main, DALVILINApp.MeasurePoints.Items[point].pointname, 60 + point * 62, 60, 62);
				for (int side = 0; side < 2; side++)
					mValueLabels[2 * point + side] = addLabel(main, "", 60 + point * 62, 80 + side * 20, 62);
			}
			for (int row = 0; row < 5; row++)
				for (int col = 0; col < 4; col++)
					mHCRLabels[row, col] = addLabel(main, "", new int[] { 10, 210, 420, 540 }[col], 135 + row * 20, new int[] { 200, 200, 110, 160 }[col]);
			for (int i = 0; i < 6; i++)
			{
				mEICItems[i] = new UserControl.ucEICItem();
				mEICItems[i].Location = new Point(10, 250 + i * 22);
				mEICItems[i].ItemName = "[" + mEICNames[i] + "]";
				main.Controls.Add(mEICItems[i]);
			}
			txtAnalysis.Multiline = true;
			txtAnalysis.ReadOnly = true;
			txtAnalysis.ScrollBars = ScrollBars.Vertical;
			txtAnalysis.SetBounds(10, 390, 560, 110);
			ucTreatment1.SetBounds(580, 250, 330, 250);
			ucTreatment1.Readonly = true;
			addLabel(main, "Notes", 10, 510, 60);
			txtNotes.Multiline = true;
			txtNotes.SetBounds(70, 510, 500, 60);
			main.Controls.AddRange(new Control[] { txtAnalysis, ucTreatment1, txtNotes });
			addButton(main, "Save Notes", 580, new EventHandler(btnSaveNotes_Click));
			addButton(main, "Print", 680, new EventHandler(btnPrint_Click));
			Controls.Add(main);
			Controls.Add(libraryExplor1);
			Controls.Add(explorbar1);
			Load += new EventHandler(MeasurementChart_Load);
		}

		private static Label addLabel(Control parent, string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(x, y, width, 20);
			parent.Controls.Add(label);
			return label;
		}

		private static void addButton(Control parent, string text, int x, EventHandler click)
		{
			UltraButton button = new UltraButton();
			button.Text = text;
			// Buttons share the notes row at y 510; only x differs.
			button.SetBounds(x, 510, 90, 28);
			button.Click += click;
			parent.Controls.Add(button);
		}

		private void MeasurementChart_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		/// <summary>
		/// Shows the client's latest measurement; a client with none gets a message and no chart.
		/// </summary>
		public void getClientLastMeasurement(long _ClientID)
		{
			Measurement measurement = new MeasurementDB().getClientLastMeasurement(_ClientID);
			// A measurement of all zeros is read as none found.
			if (measurement.isAllZero())
			{
				myMsgbox.Message(this, "This client has no measurement yet.");
				// Close is queued with BeginInvoke, so it runs after this call returns rather than
				// inside it.
				BeginInvoke(new MethodInvoker(Close));
				return;
			}
			loadData(ClientDB.Load(_ClientID), measurement.MeasurementID);
		}

		public void loadData(Client _client, long _measurementID)
		{
			mClient = _client;
			mMeasurementID = _measurementID;
			mMeasurement = new MeasurementDB().load(_measurementID);
			mAnalyst = new Analyst(mMeasurement);
			explorbar1.LoadClientInfo(mClient);
			lbClientName.Text = mClient.getFullName();
			lbRecordingTime.Text = "Measurement: " + mMeasurement.RecordingTime.ToString("g");
			for (int i = 0; i < 24; i++)
				mValueLabels[i].Text = mMeasurement.getValue(i).ToString("0.##");
			HCR hcr = mAnalyst.objHCR;
			// The order here sets the row of each ratio in mHCRLabels.
			HCRBase[] ratios = { hcr.objBodyEnergy, hcr.objMetabolismFunction, hcr.objMentalStateRatio, hcr.objMusculoskeletal, hcr.objBalanceofAutonomicNerve };
			for (int row = 0; row < ratios.Length; row++)
			{
				mHCRLabels[row, 0].Text = ratios[row].CommentString;
				// Three decimals, so 1.2 shows as 1.200.
				mHCRLabels[row, 1].Text = string.Format("{0:0.000}", ratios[row].Value);
				mHCRLabels[row, 2].Text = ratios[row].rpt_Range_string();
				mHCRLabels[row, 3].Text = ratios[row].getStatusString();
			}
			EIC eic = mAnalyst.objEIC;
			decimal[] elements = { eic.Metal, eic.MinisterialFire, eic.MonarchFire, eic.Earth, eic.Wood, eic.Water };
			for (int i = 0; i < elements.Length; i++)
			{
				mEICItems[i].MinValue = eic.getMinValue(elements[i]);
				mEICItems[i].MaxValue = eic.getMaxValue(elements[i]);
				mEICItems[i].ItemValue = elements[i];
				mEICItems[i].ItemStatus = eic.getEICStatus(elements[i]);
			}
			txtNotes.Text = mMeasurement.Notes;
			// Cleared so text from an entry picked in the previous measurement does not stay.
			txtAnalysis.Text = "";
			ucTreatment1.setTitle("Acupuncture");
			if (DALVILINApp.isRegularUser) ucTreatment1.for_regular_user();
			libraryExplor1.loadRyordorakuAnalysis(new RyordorakuAnalysis(hcr));
			// Kept for Print, which puts the same matches into the report.
			mSearchResult = mAnalyst.searchLibrary();
			libraryExplor1.loadSearchResult(mSearchResult);
		}

		private void libraryExplor1_myItemClick(object sender, ItemEventArgs e)
		{
			// Ryodoraku items carry their object in Tag; any other item's Tag is taken as a
			// LibraryID.
			RyordorakuItem ryoItem = e.Item.Tag as RyordorakuItem;
			if (ryoItem != null)
			{
				// Only the analysis text changes here; the treatment panel keeps what it showed.
				txtAnalysis.Text = ryoItem.Name + "\r\n" + ryoItem.Description + "\r\n\r\n" + ryoItem.StatusDescription;
				return;
			}
			LibraryText text = new LibraryText(long.Parse(e.Item.Tag.ToString()));
			txtAnalysis.Text = text.EntryName + "\r\n\r\nAnalysis: " + text.Analysis + "\r\n\r\nPossible illness: "
				+ text.Possibleillness + "\r\n\r\nSuggestion: " + text.Suggestion;
			ucTreatment1.ItemText = text;
			ucTreatment1.RefreshText();
		}

		private void explorbar1_myItemClick(object sender, ItemEventArgs e)
		{
			if (e.Item.Key == "New Measurement")
			{
				// Asks the main form for its NewMeasurement window and gives it this client.
				NewMeasurement form = DALVILINApp.getMainForm().getMdiClient(typeof(NewMeasurement)) as NewMeasurement;
				form.ClientID = mClient.ClientID;
			}
			else if (e.Item.Group.Text == "Measurement")
			{
				// Measurement items carry the measurement id in Tag, and the chart reloads with it
				// for the same client.
				loadData(mClient, long.Parse(e.Item.Tag.ToString()));
			}
		}

		private void btnSaveNotes_Click(object sender, EventArgs e)
		{
			MeasurementDB.SaveMeasurementNotes(mMeasurementID, txtNotes.Text);
			// The loaded copy is updated too, so Print uses the saved notes.
			mMeasurement.Notes = txtNotes.Text;
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			EMASPDF pdf = new EMASPDF();
			// Uses the loaded client, measurement, analyst and search result.
			pdf.build(mClient, mMeasurement, mAnalyst, mSearchResult);
			pdf.save();
			myMsgbox.Message(this, "The report is saved as " + DALVILINApp.getDefaultReportFileName());
		}
	}
}
