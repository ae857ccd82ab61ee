/*
 * A tabbed editor for one group of treatment texts, where each tab's text is cached in an array in
 * tab order. All tabs share one multiline text box, so switching tabs saves the editor into the
 * old tab's slot and loads the new one. Texts are read from and written back to a LibraryText
 * under the key title, space, tab name. setTitle must run first, because it builds the tabs and
 * allocates the cache.
 */
namespace DALVILIN.UserControl
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using DALVILIN.Class;

	public class ucTreatment : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private System.Windows.Forms.GroupBox grpTreatment;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTreatment;
		private Infragistics.Win.UltraWinTabControl.UltraTabStripControl ultraTabStripControl1;
		/// <summary>
		/// One text per tab, indexed by tab position, so it must be reallocated whenever the tab
		/// list changes.
		/// </summary>
		private string[] mTreatmentTexts;
		/// <summary>
		/// Prefix of every LibraryText key; for example, "Acupuncture" and tab "Self-Defined" give
		/// "Acupuncture Self-Defined".
		/// </summary>
		private string mTitle;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucTreatment()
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
				if(components != null)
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.grpTreatment = new System.Windows.Forms.GroupBox();
			this.txtTreatment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTabStripControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.grpTreatment.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTreatment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControl1)).BeginInit();
			this.ultraTabStripControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.grpTreatment);
			this.ultraTabSharedControlsPage1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(550, 235);
			// 
			// grpTreatment
			// 
			this.grpTreatment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpTreatment.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
			this.grpTreatment.Controls.Add(this.txtTreatment);
			this.grpTreatment.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpTreatment.Location = new System.Drawing.Point(8, 8);
			this.grpTreatment.Name = "grpTreatment";
			this.grpTreatment.Size = new System.Drawing.Size(536, 216);
			this.grpTreatment.TabIndex = 105;
			this.grpTreatment.TabStop = false;
			this.grpTreatment.Text = "Acupuncture";
			// 
			// txtTreatment
			// 
			this.txtTreatment.AcceptsReturn = true;
			this.txtTreatment.AlwaysInEditMode = true;
			this.txtTreatment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.SteelBlue;
			appearance1.FontData.Name = "Verdana";
			appearance1.FontData.SizeInPoints = 9.75F;
			appearance1.ForeColor = System.Drawing.Color.Navy;
			this.txtTreatment.Appearance = appearance1;
			this.txtTreatment.AutoSize = false;
			this.txtTreatment.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.txtTreatment.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTreatment.Location = new System.Drawing.Point(8, 24);
			this.txtTreatment.Multiline = true;
			this.txtTreatment.Name = "txtTreatment";
			this.txtTreatment.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTreatment.Size = new System.Drawing.Size(512, 184);
			this.txtTreatment.TabIndex = 90;
			// 
			// ultraTabStripControl1
			// 
			this.ultraTabStripControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance4.FontData.BoldAsString = "True";
			this.ultraTabStripControl1.Appearance = appearance4;
			this.ultraTabStripControl1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
			this.ultraTabStripControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabStripControl1.HotTrack = true;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(243)), ((System.Byte)(201)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(216)), ((System.Byte)(157)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.Color.Navy;
			appearance5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ultraTabStripControl1.HotTrackAppearance = appearance5;
			this.ultraTabStripControl1.Location = new System.Drawing.Point(8, 8);
			this.ultraTabStripControl1.Name = "ultraTabStripControl1";
			this.ultraTabStripControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
																									  this.grpTreatment});
			this.ultraTabStripControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabStripControl1.Size = new System.Drawing.Size(552, 256);
			this.ultraTabStripControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
			this.ultraTabStripControl1.TabIndex = 106;
			this.ultraTabStripControl1.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.ultraTabStripControl1_ActiveTabChanging);
			// 
			// ucTreatment
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
			this.Controls.Add(this.ultraTabStripControl1);
			this.Name = "ucTreatment";
			this.Size = new System.Drawing.Size(568, 272);
			this.Load += new System.EventHandler(this.ucTreatment_Load);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.grpTreatment.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTreatment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControl1)).EndInit();
			this.ultraTabStripControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills every tab's slot from the given library, but does not update the editor until
		/// RefreshText runs.
		/// </summary>
		public LibraryText ItemText
		{
			set
			{
				int i=0;
				foreach(UltraTab tab in this.ultraTabStripControl1.Tabs)
				{
					this.mTreatmentTexts[i++] = value.getTreatment(this.mTitle + ' ' + tab.Text);
				}
			}
		}

		/// <summary>
		/// Empties the cached texts only; the editor keeps its current text, unlike blank.
		/// </summary>
		public void Clear()
		{
			int i=0;
			foreach(UltraTab tab in this.ultraTabStripControl1.Tabs)
			{
				this.mTreatmentTexts[i] = "";
				i ++;
			}
		}

		/// <summary>
		/// Hides every tab except the one whose caption is exactly "Self-Defined".
		/// </summary>
		public void for_regular_user()
		{
			foreach(UltraTab tab in this.ultraTabStripControl1.Tabs)
			{
				if(tab.Text != "Self-Defined") tab.Visible = false;
			}
		}

		/// <summary>
		/// Replaces all tabs with the names stored for this title and starts a fresh, unfilled
		/// cache of matching length.
		/// </summary>
		public void setTitle(string _title)
		{
			this.grpTreatment.Text = _title;
			this.mTitle = _title;
			if(this.ultraTabStripControl1.Tabs.Count != 0)
				this.ultraTabStripControl1.Tabs.Clear();
			foreach(string _tab in DALVILINApp.getAppSettingDB().getTreatmentTabs(_title))
			{
				this.ultraTabStripControl1.Tabs.Add(_tab, _tab);
			}
			this.mTreatmentTexts = new string[this.ultraTabStripControl1.Tabs.Count];
		}

		/// <summary>
		/// With no active tab, getActiveTabIndex gives 0, so the first slot is shown.
		/// </summary>
		public void RefreshText()
		{
			this.txtTreatment.Text = this.mTreatmentTexts[this.getActiveTabIndex()];
		}

		public void refreshObject(LibraryText ItemText)
		{
			int i=0;
			// Edits on the current tab live only in the editor until a tab switch, so they are
			// saved before writing back.
			this.mTreatmentTexts[this.getActiveTabIndex()] = this.txtTreatment.Text;
			foreach(UltraTab tab in this.ultraTabStripControl1.Tabs)
			{
				ItemText.setTreatment(this.mTitle + ' ' + tab.Text, this.mTreatmentTexts[i ++]);
			}
		}

		/// <summary>
		/// Clears both the editor and every cached slot.
		/// </summary>
		public void blank()
		{
			this.txtTreatment.Text = "";
			for(int i=0; i<mTreatmentTexts.Length; i++)
			{
				this.mTreatmentTexts[i] = "";
			}
		}

		/// <summary>
		/// When set, tab switches stop copying the editor text into the cache.
		/// </summary>
		public bool Readonly
		{
			set
			{
				this.txtTreatment.ReadOnly = value;
			}
		}

		/// <summary>
		/// Runs before the switch, so ActiveTab is still the old tab and its slot receives the
		/// editor text.
		/// </summary>
		private void ultraTabStripControl1_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
		{
			// Before setTitle allocates the cache, there is nothing to save or load.
			if(this.mTreatmentTexts == null) return;
			if(!this.txtTreatment.ReadOnly)
				this.mTreatmentTexts[this.getActiveTabIndex()] = this.txtTreatment.Text;
			this.txtTreatment.Text = this.mTreatmentTexts[e.Tab.Index];
		}

		private int getActiveTabIndex()
		{
			if(this.ultraTabStripControl1.ActiveTab == null) return 0;
			return this.ultraTabStripControl1.ActiveTab.Index;
		}

		/// <summary>
		/// Wired to Load in InitializeComponent; it does no work.
		/// </summary>
		private void ucTreatment_Load(object sender, System.EventArgs e)
		{
		
		}

	}

	/// <summary>
	/// Handler signatures that pass explorer-bar item arguments or plain event arguments.
	/// </summary>
	public delegate void ClientExploritemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e);
	public delegate void itemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e);
	public delegate void Done(object sender, EventArgs e);
}
