/*
 * Lays out twelve named points, each with a read-only left and right value box, and Calibrate,
 * Start, Stop, Clear and Save buttons that drive the shared DALVILINApp.Device. Device events are
 * passed to the UI thread and handled by onDeviceEvent. It shows each incoming reading in the box
 * at mIndex. Once the device flags the point complete, it stores the reading in mMeasurement and
 * moves mIndex on. Load subscribes one handler to both device events, and Closed removes it and
 * stops the device. Save takes the client ID from mClient, so ClientID must be set before Save is
 * pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Device;
using Infragistics.Win.Misc;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Takes a measurement of the chosen client with the device: calibration, then the 24 points
	/// in Measurement order (point i/2, even index left, odd right), then Save.
	/// </summary>
	public class NewMeasurement : System.Windows.Forms.Form
	{
		private UserControl.Explorbar explorbar1 = new UserControl.Explorbar();
		private UserControl.MeasurePointImages pointImages = new UserControl.MeasurePointImages();
		private Label lbClientName = new Label();
		private Label lbStatus = new Label();
		/// <summary>
		/// Filled at 2 * point + side in the constructor, with side 0 for left and 1 for right, so
		/// point 4's right box sits at index 9. onDeviceEvent writes to these boxes by mIndex.
		/// </summary>
		private TextBox[] mValueBoxes = new TextBox[24];
		private UltraButton btnCalibrate, btnStart, btnStop, btnClear, btnSave;
		private Measurement mMeasurement = new Measurement();
		private Client mClient;
		/// <summary>
		/// Index of the next of the 24 values to record, from 0 to 24. At 24 the measurement is
		/// full and Start does nothing until Clear resets it.
		/// </summary>
		private int mIndex;
		private long mClientID;

		public NewMeasurement()
		{
			Text = "New Measurement";
			ClientSize = new Size(900, 560);
			explorbar1.Dock = DockStyle.Left;
			explorbar1.Width = 168;
			lbClientName.Dock = DockStyle.Top;
			lbClientName.Height = 37;
			lbClientName.Font = new Font("Verdana", 12F, FontStyle.Bold);
			lbClientName.ForeColor = Color.Navy;
			Panel main = new Panel();
			main.Dock = DockStyle.Fill;
			pointImages.SetBounds(10, 10, 230, 300);
			main.Controls.Add(pointImages);
			// Rows are 26 pixels apart, and names come from the first twelve entries of
			// DALVILINApp.MeasurePoints.Items, so that list must hold at least twelve.
			for (int point = 0; point < 12; point++)
			{
				Label name = new Label();
				name.Text = DALVILINApp.MeasurePoints.Items[point].pointname;
				name.SetBounds(260, 34 + point * 26, 100, 20);
				main.Controls.Add(name);
				for (int side = 0; side < 2; side++)
				{
					TextBox box = new TextBox();
					box.ReadOnly = true;
					box.SetBounds(365 + side * 70, 32 + point * 26, 60, 22);
					mValueBoxes[2 * point + side] = box;
					main.Controls.Add(box);
				}
			}
			Label left = new Label(), right = new Label();
			left.Text = "Left";
			left.SetBounds(365, 10, 60, 20);
			right.Text = "Right";
			right.SetBounds(435, 10, 60, 20);
			lbStatus.SetBounds(10, 360, 500, 24);
			lbStatus.ForeColor = Color.Navy;
			main.Controls.AddRange(new Control[] { left, right, lbStatus });
			btnCalibrate = addButton(main, "Calibrate", 0, new EventHandler(btnCalibrate_Click));
			btnStart = addButton(main, "Start", 1, new EventHandler(btnStart_Click));
			btnStop = addButton(main, "Stop", 2, new EventHandler(btnStop_Click));
			btnClear = addButton(main, "Clear", 3, new EventHandler(btnClear_Click));
			btnSave = addButton(main, "Save", 4, new EventHandler(btnSave_Click));
			Controls.Add(main);
			Controls.Add(lbClientName);
			Controls.Add(explorbar1);
			Load += new EventHandler(NewMeasurement_Load);
			Closed += new EventHandler(NewMeasurement_Closed);
		}

		/// <summary>
		/// Buttons sit in one row 95 pixels apart at y 400, so index 4 (Save) lands at x 390.
		/// </summary>
		private UltraButton addButton(Control parent, string text, int index, EventHandler click)
		{
			UltraButton button = new UltraButton();
			button.Text = text;
			button.SetBounds(10 + index * 95, 400, 85, 28);
			button.Click += click;
			parent.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Set after the form is shown: loads the client into the heading and the Explorbar.
		/// </summary>
		public long ClientID
		{
			get { return mClientID; }
			// Each set reloads the client from the database. btnSave_Click later reads the ID from
			// this loaded client, not from mClientID.
			set
			{
				mClientID = value;
				mClient = ClientDB.Load(value);
				lbClientName.Text = mClient.getFullName();
				explorbar1.LoadClientInfo(mClient);
			}
		}

		private void NewMeasurement_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
			// Runs before the device check, so the boxes start empty and the first point's image
			// shows even when no device is found.
			clear();
			if (DALVILINApp.Device == null)
			{
				lbStatus.Text = "The DALVILIN device was not found.";
				return;
			}
			// Both events go to the same handler, which tells calibration from measurement by the
			// device's IsMeasurement flag.
			DALVILINApp.Device.ValreNexMeasurementEvent += new ValreNex.ValreNexEventHandler(Device_Event);
			DALVILINApp.Device.ValreNexCalibrationEvent += new ValreNex.ValreNexEventHandler(Device_Event);
		}

		private void NewMeasurement_Closed(object sender, EventArgs e)
		{
			if (DALVILINApp.Device == null) return;
			// A new delegate still removes the one added in Load, because delegate equality
			// compares target and method.
			DALVILINApp.Device.ValreNexMeasurementEvent -= new ValreNex.ValreNexEventHandler(Device_Event);
			DALVILINApp.Device.ValreNexCalibrationEvent -= new ValreNex.ValreNexEventHandler(Device_Event);
			DALVILINApp.Device.StopMeasurement();
		}

		/// <summary>
		/// Runs on the device's thread: reads whether the point is complete there, and hands the
		/// rest to the form's thread.
		/// </summary>
		private void Device_Event(object sender, ValreNexEventArgs e)
		{
			bool completed = ((ValreNex)sender).PointCompleted;
			bool calibration = !((ValreNex)sender).IsMeasurement;
			// BeginInvoke needs a window handle, so events that arrive before the form has one are
			// dropped rather than queued.
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(delegate { onDeviceEvent(e, completed, calibration); }));
		}

		public void onDeviceEvent(ValreNexEventArgs e, bool completed, bool calibration)
		{
			// Command results are checked first, then calibration progress, then measurement
			// readings. Readings after all 24 values are taken fall through every branch and are
			// ignored.
			if (e.Command == ValreNex.VALRENEXCOMMAND.CalibrationDone)
				lbStatus.Text = "Calibration done: " + DALVILINApp.Device.Calibration;
			else if (e.Command == ValreNex.VALRENEXCOMMAND.CalibrationFail)
				lbStatus.Text = "Calibration failed: the calibration stays " + DALVILINApp.Device.Calibration;
			else if (e.Command == ValreNex.VALRENEXCOMMAND.MeasurementDone)
				lbStatus.Text = "Measurement done.";
			else if (calibration)
				lbStatus.Text = "Calibrating: " + e.Value;
			else if (mIndex < 24)
			{
				// Every raw reading is shown live; only the one the device marks as completed is
				// stored.
				mValueBoxes[mIndex].Text = e.Value.ToString();
				if (!completed) return;
				mMeasurement.setValue(mIndex, e.Value);
				// Rewritten from getValue, so the box shows the value as Measurement holds it.
				mValueBoxes[mIndex].Text = mMeasurement.getValue(mIndex).ToString();
				mIndex++;
				// After the 24th value (mIndex going from 23 to 24) the device is told the
				// measurement is done. Otherwise, for example, mIndex 6 moves the display to point
				// 3 left.
				if (mIndex == 24)
					DALVILINApp.Device.SetDoneMeasurement();
				else
					showPoint();
			}
		}

		private void showPoint()
		{
			// For example, mIndex 7 gives point 3 (7 / 2) and right, since 7 % 2 is 1.
			pointImages.showImage(mIndex / 2, mIndex % 2 == 0);
			lbStatus.Text = "Measuring " + DALVILINApp.MeasurePoints.Items[mIndex / 2].pointname + (mIndex % 2 == 0 ? " left" : " right");
		}

		private void clear()
		{
			// A fresh Measurement replaces the old one, so Save after Clear finds it all zero.
			mMeasurement = new Measurement();
			mIndex = 0;
			foreach (TextBox box in mValueBoxes) box.Text = "";
			pointImages.showImage(0, true);
		}

		private void btnCalibrate_Click(object sender, EventArgs e)
		{
			if (DALVILINApp.Device == null) return;
			lbStatus.Text = "Calibrating...";
			DALVILINApp.Device.StartCalibration();
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// Stop leaves mIndex alone, so Start resumes at the point where it stopped. showPoint
			// runs first, so the status names that point before readings arrive.
			if (DALVILINApp.Device == null || mIndex >= 24) return;
			showPoint();
			DALVILINApp.Device.StartMeasurement();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			if (DALVILINApp.Device == null) return;
			DALVILINApp.Device.StopMeasurement();
			lbStatus.Text = "Stopped.";
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Stops the device before resetting, so the next Start begins again at point 0 left.
			btnStop_Click(sender, e);
			clear();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// An all-zero measurement counts as nothing taken and is not saved.
			if (mMeasurement.isAllZero())
			{
				myMsgbox.Warning(this, "There is no measurement to save.");
				return;
			}
			btnStop_Click(sender, e);
			mMeasurement.ClientID = mClient.ClientID;
			mMeasurement.RecordingTime = DateTime.Now;
			new MeasurementDB().Insert(mMeasurement);
			// @@IDENTITY gives the last identity value generated on the connection, so this query
			// must follow the Insert with no other insert in between.
			long measurementID = (int)DataAccess.ExecuteScalar("SELECT @@IDENTITY");
			// The chart is then loaded with the new measurement of this client.
			MeasurementChart chart = DALVILINApp.getMainForm().getMdiClient(typeof(MeasurementChart)) as MeasurementChart;
			chart.loadData(mClient, measurementID);
		}
	}
}
