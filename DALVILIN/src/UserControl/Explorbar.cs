/*
 * Shows a client's details and measurement history in an explorer bar, and turns item clicks into
 * form navigation or a forwarded event. Group 0 holds the gender, age and birth-date items that
 * LoadClientInfo rewrites. Group 1 holds one item per stored measurement, newest first, followed
 * by the "New Measurement" item. The client last loaded is cached in _Client and used by the
 * new-measurement and chart actions and by reLoad. When Is_in_Chart_Form is true, clicks are
 * passed to myItemClick instead of being handled here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

using DALVILIN.Class;
using DALVILIN.Forms;

namespace DALVILIN.UserControl
{
    /// <summary>
    /// Summary description for UserControl1.
    /// </summary>
    public class Explorbar : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// When true, the click handler skips its own navigation and only raises myItemClick.
        /// </summary>
        public bool Is_in_Chart_Form = false;
        public event ClientExploritemClick myItemClick;

        public Explorbar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem itemGender = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem itemAge = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem itemDOB = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem itemNewMeasurement = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Explorbar));
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBar1
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(138)), ((System.Byte)(178)), ((System.Byte)(229)));
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
			appearance7.FontData.BoldAsString = "False";
            appearance7.FontData.SizeInPoints = 8F;
            this.ultraExplorerBar1.Appearance = appearance7;
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExplorerBar1.FlatMode = true;
            itemGender.Key = "Gender";
            appearance10.BackColor = System.Drawing.Color.Transparent;
            itemGender.Settings.AppearancesSmall.Appearance = appearance10;
            itemGender.Text = "Gender: Male";
            itemAge.Key = "Age";
            appearance11.BackColor = System.Drawing.Color.Transparent;
            itemAge.Settings.AppearancesSmall.Appearance = appearance11;
            itemAge.Text = "Age:50";
            itemDOB.Key = "DOB";
            appearance12.BackColor = System.Drawing.Color.Transparent;
            itemDOB.Settings.AppearancesSmall.Appearance = appearance12;
            itemDOB.Text = "DoB: 12/1/1900";
            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                                                                                                                      itemGender,
                                                                                                                      itemAge,
                                                                                                                      itemDOB});
            ultraExplorerBarGroup3.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.BulletText;
            ultraExplorerBarGroup3.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            appearance13.FontData.ItalicAsString = "True";
            ultraExplorerBarGroup3.Settings.AppearancesLarge.Appearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
			appearance14.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(138)), ((System.Byte)(178)), ((System.Byte)(229)));
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance14.FontData.BoldAsString = "True";
            ultraExplorerBarGroup3.Settings.AppearancesSmall.Appearance = appearance14;
            ultraExplorerBarGroup3.Text = "Sample Client";
            itemNewMeasurement.Key = "New Measurement";
            appearance15.FontData.BoldAsString = "True";
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Left;
            itemNewMeasurement.Settings.AppearancesLarge.Appearance = appearance15;
			
			appearance16.Image = ((object)(resources.GetObject("appearance8.Image")));
			itemNewMeasurement.Settings.AppearancesSmall.Appearance = appearance16;
            appearance20.BackColor = System.Drawing.Color.Gold;
            appearance20.BackColor2 = System.Drawing.Color.LemonChiffon;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            itemNewMeasurement.Settings.AppearancesSmall.HotTrackAppearance = appearance20;
            itemNewMeasurement.Text = "New Measurement";
            ultraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                                                                                                                      itemNewMeasurement});
            appearance23.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraExplorerBarGroup4.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance23;
            ultraExplorerBarGroup4.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraExplorerBarGroup4.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.TextBoxList;
            ultraExplorerBarGroup4.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            appearance17.FontData.BoldAsString = "True";
            ultraExplorerBarGroup4.Settings.AppearancesLarge.Appearance = appearance17;
            appearance28.FontData.BoldAsString = "True";
            ultraExplorerBarGroup4.Settings.AppearancesSmall.Appearance = appearance28;
            ultraExplorerBarGroup4.Text = "Measurement";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
                                                                                                                        ultraExplorerBarGroup3,
                                                                                                                        ultraExplorerBarGroup4});
            appearance6.FontData.BoldAsString = "True";
            this.ultraExplorerBar1.GroupSettings.AppearancesLarge.Appearance = appearance6;
            appearance18.FontData.BoldAsString = "True";
            this.ultraExplorerBar1.GroupSettings.AppearancesSmall.Appearance = appearance18;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(160, 544);
            this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Standard;
            this.ultraExplorerBar1.TabIndex = 2;
            this.ultraExplorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
            this.ultraExplorerBar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar1_ItemClick);
            // 
            // Explorbar
            // 
            this.Controls.Add(this.ultraExplorerBar1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "Explorbar";
            this.Size = new System.Drawing.Size(160, 544);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Number of items in the client info group
        /// </summary>
        public int ItemCount
        {
            get
            {
                return this.ultraExplorerBar1.Groups[0].Items.Count;
            }
        }

        /// <summary>
        /// Redisplays the cached client, then raises myItemClick for the first client info item,
        /// which is the gender entry.
        /// </summary>
        public void reLoad(){
            this.LoadClientInfo(_Client);
            fire_click_event(0);
        }

        DALVILIN.Class.Client _Client = null;
        /// <summary>
        /// Loads the client info. This function will reload the client every time it was called
        /// </summary>
        /// <param name="_client">Client object</param>
        public void LoadClientInfo(DALVILIN.Class.Client _client)
        {
            // A different ClientID drops the cached object so the next step caches the new one;
            // with the same ClientID the earlier object stays cached, while the labels below are
            // built from the argument.
            if (_Client != null && _client.ClientID != _Client.ClientID)
            {
                _Client = null;
            }

            if (_Client == null)
            {
                _Client = _client;
            }

            // Items are looked up by the keys set in the designer, so renaming "Gender", "Age" or
            // "DOB" there breaks these lookups.
            this.ultraExplorerBar1.Groups[0].Text = _client.getFullName();
            this.ultraExplorerBar1.Groups[0].Items["Gender"].Text = "Gender:" + _client.Gender;
            this.ultraExplorerBar1.Groups[0].Items["Age"].Text = "Age:" + _client.Age;
            this.ultraExplorerBar1.Groups[0].Items["DOB"].Text = "DOB:" + _client.DOB; 
            this.getMeasurementHistory(_client.ClientID);
        }

        /// <summary>
        /// Gettings the client measurement history and 
        /// add the result into the explorbar -- Measurement history.
        /// </summary>
        /// <param name="ClientID">client ID</param>
        private void getMeasurementHistory(long ClientID)
        {
            DataSet dataset = ClientDB.getClientMeasurementHistory(ClientID);
            DataView HistoryView = dataset.Tables[0].DefaultView; // this is multi record
            // Newest measurements come first, and insertion below keeps this order in the group.
            HistoryView.Sort = "RecordingTime Desc";
            int cnt = 1;

            // Every item but the last is removed; the last is the designer's "New Measurement"
            // item, which stays at the end of this group.
            UltraExplorerBarGroup group = this.ultraExplorerBar1.Groups[1];

            // remove measurement from group
            while (group.Items.Count > 1)
            {
                group.Items.Remove(group.Items[0]);
            }
            UltraExplorerBarItem item;

            foreach (DataRowView dr in HistoryView)
            {
                DateTime dtRecordMsrTime = (DateTime)dr["RecordingTime"];
                // Labels read as month/day/two-digit year followed by a 12-hour time with AM or
                // PM.
                item = ExploreBarItemFactory.Build(dtRecordMsrTime.ToString("MM/dd/yy") + " " + dtRecordMsrTime.ToString("hh:mmtt"));

                item.Tag = dr["MeasurementID"];
                item.Settings.Indent = -1;

                // Inserting at cnt - 1 fills positions 0, 1, 2 and so on in view order, so with
                // three rows the items take indexes 0 to 2 and "New Measurement" ends up at index
                // 3.
                group.Items.Insert(cnt - 1, item);
                cnt++;
            }
            dataset.Dispose();
            HistoryView.Dispose();
            HistoryView = null;
            dataset = null;
        }

        /// <summary>
        /// Change the form to new measurement
        /// </summary>
        private void newMeasurement()
        {
            // return if current form is new measurement form
            if (base.ParentForm.GetType() == typeof(DALVILIN.Forms.NewMeasurement)) return;
            long ClientID = _Client.ClientID;
            // switch form to new measurement form
            DALVILIN.Forms.NewMeasurement NewMeasurementForm = DALVILIN.Class.DALVILINApp.getMainForm().getMdiClient(typeof(DALVILIN.Forms.NewMeasurement)) as DALVILIN.Forms.NewMeasurement;
            // The ID is set before Show and comes from the cached client, not from any clicked
            // item.
            NewMeasurementForm.ClientID = ClientID;
            NewMeasurementForm.Show();        
        }

        /// <summary>
        /// Showing the measurement Chart
        /// </summary>
        private void showMeasurementChart(long _measurementID){
            DALVILIN.Forms.MeasurementChart ChartForm = DALVILIN.Class.DALVILINApp.getMainForm().getMdiClient(typeof(DALVILIN.Forms.MeasurementChart)) as DALVILIN.Forms.MeasurementChart;
            // The chart receives the cached client together with the ID parsed from the clicked
            // item's tag.
            ChartForm.loadData(_Client, _measurementID);
        }

        /// <summary>
        /// Explorer item clicked
        /// </summary>
        private void ultraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            if (Is_in_Chart_Form)
            {
                myItemClick(sender, e); // forwarding the call back
                return;
            }

            // The key check runs before the group check because "New Measurement" also sits in the
            // "Measurement" group and has no ID tag.
            if (e.Item.Key == "New Measurement"){
                this.newMeasurement();
                return;
            }

            // Clicks on client info items fall through with no action.
            if (e.Item.Group.Text == "Measurement"){
                this.showMeasurementChart(long.Parse(e.Item.Tag.ToString()));
            }
        }

        private void fire_click_event(int index)
        {
            if (this.ultraExplorerBar1.Groups[0].Items.Count > 0){
                // An index of -1 selects the last client info item; any other value is used as
                // given.
                if (index == -1) index = this.ultraExplorerBar1.Groups[0].Items.Count - 1;
                ItemEventArgs e = new ItemEventArgs(this.ultraExplorerBar1.Groups[0].Items[index]);
                // The event is raised with this control as sender and a built argument, as if the
                // item had been clicked.
                myItemClick(this, e);
            }
        }

    }
}
