/*
 * Lists library entries, and optionally an analysis group, in an explorer bar and reports item
 * clicks through myItemClick. The "Library" group is refilled from the application library or from
 * a search result, with each item tagged by its LibraryID. The "RyoAnalysis" group stays hidden
 * until loadRyordorakuAnalysis shows it, with items tagged by their analysis objects. Some loading
 * methods raise myItemClick for the first or last library item right after filling the group.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using System.Drawing;
using Infragistics.Win;


namespace DALVILIN.UserControl
{
	public class LibraryExplor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar explorebar1;
		public event itemClick myItemClick;
		public LibraryExplor()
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
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.explorebar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.explorebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // explorebar1
            // 
            appearance19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(138)), ((System.Byte)(178)), ((System.Byte)(229)));
			appearance19.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
			appearance19.FontData.Name = "Verdana";
            appearance19.FontData.SizeInPoints = 10F;
            this.explorebar1.Appearance = appearance19;
            this.explorebar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorebar1.FlatMode = true;
            appearance14.BackColor = System.Drawing.Color.Gold;
            appearance14.BackColor2 = System.Drawing.Color.LemonChiffon;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            appearance14.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraExplorerBarGroup8.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance14;
            ultraExplorerBarGroup8.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraExplorerBarGroup8.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.TextBoxList;
            ultraExplorerBarGroup8.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup8.Key = "RyoAnalysis";
            ultraExplorerBarGroup8.Text = "RyoAnalysis";
            ultraExplorerBarGroup8.Visible = false;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
            ultraExplorerBarGroup9.ItemSettings.AppearancesSmall.Appearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.Gold;
            appearance14.BackColor2 = System.Drawing.Color.LemonChiffon;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            appearance14.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraExplorerBarGroup9.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance14;
            ultraExplorerBarGroup9.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraExplorerBarGroup9.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.TextBoxList;
            ultraExplorerBarGroup9.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup9.Key = "Library";
            ultraExplorerBarGroup9.Text = "Library";
            this.explorebar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
                                                                                                                   ultraExplorerBarGroup8,
                                                                                                                   ultraExplorerBarGroup9});
            this.explorebar1.Location = new System.Drawing.Point(0, 0);
            this.explorebar1.Name = "explorebar1";
            this.explorebar1.NavigationMaxGroupHeaders = 0;
            this.explorebar1.Size = new System.Drawing.Size(178, 335);
            this.explorebar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Standard;
            this.explorebar1.TabIndex = 6;
            this.explorebar1.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.explorebar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
            this.explorebar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar1_ItemClick);
            // 
            // LibraryExplor
            // 
            this.Controls.Add(this.explorebar1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "LibraryExplor";
            this.Size = new System.Drawing.Size(178, 335);
            ((System.ComponentModel.ISupportInitialize)(this.explorebar1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		public void loadAll(){
			DALVILIN.Class.DALVILINApp.Library.reLoad();
			loadItems(DALVILIN.Class.DALVILINApp.Library.Items);
			fire_click_event(0);
		}

		private void loadItems(ArrayList items){
			explorebar1.Groups["Library"].Items.Clear();
			UltraExplorerBarItem item;
			foreach (DALVILIN.Class.LibraryItem  lbItem in items){
				item = DALVILIN.Class.ExploreBarItemFactory.Build(lbItem.EntryName);
				item.Tag = lbItem.LibraryID;
				explorebar1.Groups["Library"].Items.Add(item);
			}
			// An empty list leaves the group collapsed.
			explorebar1.Groups["Library"].Expanded = items.Count>0;
		}

		public void loadSearchResult(ArrayList searchresult){
			loadItems(searchresult);
			// The count check mirrors the one in fire_click_event, which already ignores an empty
			// group.
			if (searchresult.Count>0) fire_click_event(0);
		}

		public void loadRyordorakuAnalysis(DALVILIN.Class.RyordorakuAnalysis RyoAnalysis){
            if (explorebar1.Groups["RyoAnalysis"].Items.Count > 0) explorebar1.Groups["RyoAnalysis"].Items.Clear();
			explorebar1.Groups["RyoAnalysis"].Visible=true;
			UltraExplorerBarItem item;
			foreach (DALVILIN.Class.RyordorakuItem ryoitem in RyoAnalysis.Items){
				item = DALVILIN.Class.ExploreBarItemFactory.Build(ryoitem.Name);
				item.Tag = ryoitem;
				explorebar1.Groups["RyoAnalysis"].Items.Add(item);
			}
		}

		public void reloadAll(){
			this.loadAll();
			// loadAll already raised a click for the first item, so a non-empty library yields two
			// events, the second for the last item.
			fire_click_event(-1);
		}

		public void refreshItem(DALVILIN.Class.LibraryItem item){
			foreach (UltraExplorerBarItem eBarItem in this.explorebar1.Groups["Library"].Items)	{
				// Tags are compared as longs, and only the Library group is searched; the first
				// item whose ID matches is renamed.
				if (long.Parse(eBarItem.Tag.ToString()) == item.LibraryID) {
					eBarItem.Text = item.EntryName;
					break;
				}
			}
		}

		private void fire_click_event(int index){
			if (this.explorebar1.Groups["Library"].Items.Count > 0){
				if (index == -1) index = this.explorebar1.Groups["Library"].Items.Count - 1;
				ItemEventArgs e = new ItemEventArgs(this.explorebar1.Groups["Library"].Items[index]);
				myItemClick(this, e);
			}
		}

		private void ultraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)	{
			// Clicks from both groups are forwarded unchanged; Library tags hold IDs and
			// RyoAnalysis tags hold analysis items.
			myItemClick(sender, e);
		}
	}
}
