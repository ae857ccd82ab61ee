/*
 * Hosts the application's main MDI window: it builds the menus, toolbars and status bar, then
 * routes tool clicks by their string key to methods that open child forms or modal dialogs. Child
 * forms go through getMdiClient, which keeps at most the active child plus the ClientManager open,
 * because it closes the previous active child unless it is a ClientManager. MainForm_Load checks
 * the device held in DALVILINApp and creates the ClientManager last. Several handlers depend on
 * that ClientManager existing, and MainForm_Closing releases the device.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Diagnostics;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns every toolbar, menu and tool. It is created with the components container, so
		/// Dispose releases it along with that container.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		/// <summary>
		/// The four dock areas and ultraToolbarsDockArea1 to 3 all point to the same toolbars
		/// manager; the toolbars themselves only dock at the top.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea2;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
		/// <summary>
		/// Its location on the form is far outside the client area, so it appears only through the
		/// EMASTAG container tool that hosts it on the ToolButton toolbar.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Assigned at the end of MainForm_Load. It is compared by reference with ActiveMdiChild to
		/// tell whether the client list is in front. It stays valid because getMdiClient never
		/// closes a ClientManager.
		/// </summary>
		private ClientManager _clientManager;



		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed disposal path releases the designer container, and the toolbars
			// manager goes with it.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("Client");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Client Manage");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Measurement");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolButton");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NewClient", "Client");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SearchClient", "Client");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowAllClients", "Client");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ClientInfo", "Client");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnAppSetting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navFirst");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navPrevious");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navNext");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navLast");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Registration");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quit");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("EMASTAG");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("SearchClient");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("SearchFN");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("txtFirstName");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("SearchLN");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("txtLastName");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool3 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("txtDOB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBarSearch");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Measurement");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnHistoryList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnNewMeasurement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnStop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnClear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnSave");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Client Manage");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Client");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Client");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Clients");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search Client");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Herbal Information");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Online Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Registration");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Registration");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Client");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Open Client", "Client");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search Client");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navFirst");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navLast");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navPrevious");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("navNext");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Status");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("SearchFN");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool4 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("txtFirstName");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBarSearch");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quit");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LibraryMng");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AppSetting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LibraryMng");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AppSetting");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show All Clients");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool5 = new Infragistics.Win.UltraWinToolbars.LabelTool("SearchLN");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnAppSetting");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Measurement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Measurement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MeasurementHistoryList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Measurement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnHistoryList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnNewMeasurement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnStop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnClear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolBtnSave");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool6 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool5 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("txtLastName");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool6 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("txtDOB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DataProtect");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowAllClients", "Client");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SearchClient", "Client");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NewClient", "Client");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ClientInfo", "Client");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DALVILIN");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("EMASTAG");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Online Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Herbal Information");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Form1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-12857, -12500);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(245, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Immediate;
            this.ultraToolbarsManager1.OptionSets.Add(optionSet1);
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ShowToolTips = false;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(191)))), ((int)(((byte)(245)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraToolbar1.Settings.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraToolbar1.Settings.HotTrackAppearance = appearance2;
            ultraToolbar1.Text = "MainMenu";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4});
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(169)))), ((int)(((byte)(223)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 7F;
            ultraToolbar2.Settings.Appearance = appearance3;
            ultraToolbar2.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            ultraToolbar2.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.AboveRows;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraToolbar2.Settings.HotTrackAppearance = appearance4;
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            ultraToolbar2.Text = "ToolButton";
            stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.System;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            buttonTool3.InstanceProps.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool4.InstanceProps.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            buttonTool5.InstanceProps.AppearancesLarge.Appearance = appearance7;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.Control = this.pictureBox1;
            controlContainerTool1.InstanceProps.MaxWidth = 190;
            controlContainerTool1.InstanceProps.MinWidth = 180;
            controlContainerTool1.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            controlContainerTool1.InstanceProps.Width = 247;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            controlContainerTool1});
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 2;
            ultraToolbar3.FloatingLocation = new System.Drawing.Point(324, 372);
            ultraToolbar3.FloatingSize = new System.Drawing.Size(620, 62);
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(169)))), ((int)(((byte)(223)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraToolbar3.Settings.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraToolbar3.Settings.HotTrackAppearance = appearance9;
            ultraToolbar3.ShowInToolbarList = false;
            ultraToolbar3.Text = "SearchClient";
            labelTool1.InstanceProps.Width = 52;
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            textBoxTool1,
            labelTool2,
            textBoxTool2,
            labelTool3,
            textBoxTool3,
            buttonTool8});
            ultraToolbar3.Visible = false;
            ultraToolbar4.DockedColumn = 0;
            ultraToolbar4.DockedRow = 2;
            ultraToolbar4.FloatingLocation = new System.Drawing.Point(331, 335);
            ultraToolbar4.FloatingSize = new System.Drawing.Size(486, 66);
            ultraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(169)))), ((int)(((byte)(223)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraToolbar4.Settings.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraToolbar4.Settings.HotTrackAppearance = appearance11;
            ultraToolbar4.Text = "Measurement";
            buttonTool11.InstanceProps.IsFirstInGroup = true;
            ultraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14});
            ultraToolbar4.Visible = false;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3,
            ultraToolbar4});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance12.FontData.Name = "Verdana";
            this.ultraToolbarsManager1.ToolbarSettings.Appearance = appearance12;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Flat;
            popupMenuTool5.Settings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            popupMenuTool5.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Office2003;
            appearance13.BackColor = System.Drawing.Color.RoyalBlue;
            appearance13.BackColor2 = System.Drawing.Color.White;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            popupMenuTool5.Settings.SideStripAppearance = appearance13;
            popupMenuTool5.SharedProps.Caption = "&Client";
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            popupMenuTool6.SharedProps.Caption = "&Help";
            buttonTool21.InstanceProps.IsFirstInGroup = true;
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22});
            buttonTool23.SharedProps.Caption = "&About";
            buttonTool23.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            buttonTool24.SharedProps.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            buttonTool24.SharedProps.AppearancesSmall.Appearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            buttonTool24.SharedProps.AppearancesSmall.HotTrackAppearance = appearance16;
            buttonTool24.SharedProps.Caption = "&Registration";
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool25.SharedProps.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            buttonTool25.SharedProps.AppearancesSmall.HotTrackAppearance = appearance19;
            buttonTool25.SharedProps.Caption = "&New Client";
            stateButtonTool5.OptionSetKey = "Client";
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            stateButtonTool5.SharedProps.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            stateButtonTool5.SharedProps.AppearancesSmall.Appearance = appearance21;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            stateButtonTool5.SharedProps.AppearancesSmall.HotTrackAppearance = appearance22;
            stateButtonTool5.SharedProps.Caption = "&Client Information";
            stateButtonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            buttonTool26.SharedProps.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance24;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            buttonTool26.SharedProps.AppearancesSmall.HotTrackAppearance = appearance25;
            buttonTool26.SharedProps.Caption = "&Search Client";
            appearance26.Image = ((object)(resources.GetObject("appearance26.Image")));
            buttonTool27.SharedProps.AppearancesLarge.Appearance = appearance26;
            appearance27.Image = ((object)(resources.GetObject("appearance27.Image")));
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance27;
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance28.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            buttonTool27.SharedProps.AppearancesSmall.HotTrackAppearance = appearance28;
            buttonTool27.SharedProps.Caption = "&Exit";
            appearance29.Image = ((object)(resources.GetObject("appearance29.Image")));
            buttonTool28.SharedProps.AppearancesLarge.Appearance = appearance29;
            buttonTool28.SharedProps.Caption = "First";
            buttonTool28.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool29.SharedProps.Caption = "Last";
            buttonTool29.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance30.Image = ((object)(resources.GetObject("appearance30.Image")));
            buttonTool30.SharedProps.AppearancesLarge.Appearance = appearance30;
            buttonTool30.SharedProps.Caption = "Previous";
            buttonTool30.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool31.SharedProps.Caption = "Next";
            buttonTool31.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance31.Image = ((object)(resources.GetObject("appearance31.Image")));
            buttonTool32.SharedProps.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = ((object)(resources.GetObject("appearance32.Image")));
            buttonTool32.SharedProps.AppearancesSmall.Appearance = appearance32;
            buttonTool32.SharedProps.Caption = "Print";
            buttonTool33.SharedProps.Caption = "Status";
            buttonTool33.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            labelTool4.SharedProps.Caption = "First Name";
            labelTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            textBoxTool4.SharedProps.Caption = "SearchFirstName";
            appearance33.Image = ((object)(resources.GetObject("appearance33.Image")));
            buttonTool34.SharedProps.AppearancesSmall.Appearance = appearance33;
            buttonTool34.SharedProps.Caption = "Search";
            buttonTool34.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance34.Image = ((object)(resources.GetObject("appearance34.Image")));
            buttonTool35.SharedProps.AppearancesLarge.Appearance = appearance34;
            appearance35.Image = ((object)(resources.GetObject("appearance35.Image")));
            buttonTool35.SharedProps.AppearancesSmall.Appearance = appearance35;
            buttonTool35.SharedProps.Caption = "&Quit";
            buttonTool36.SharedProps.Caption = "Tool";
            popupMenuTool7.Settings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.True;
            popupMenuTool7.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Office2003;
            appearance36.BackColor = System.Drawing.Color.RoyalBlue;
            appearance36.BackColor2 = System.Drawing.Color.White;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.Image = ((object)(resources.GetObject("appearance36.Image")));
            popupMenuTool7.Settings.SideStripAppearance = appearance36;
            popupMenuTool7.SharedProps.Caption = "&File";
            buttonTool39.InstanceProps.IsFirstInGroup = true;
            buttonTool41.InstanceProps.IsFirstInGroup = true;
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41});
            buttonTool42.SharedProps.Caption = "&Library Manage";
            appearance37.Image = ((object)(resources.GetObject("appearance37.Image")));
            buttonTool43.SharedProps.AppearancesLarge.Appearance = appearance37;
            appearance38.Image = ((object)(resources.GetObject("appearance38.Image")));
            buttonTool43.SharedProps.AppearancesLarge.HotTrackAppearance = appearance38;
            appearance39.Image = ((object)(resources.GetObject("appearance39.Image")));
            buttonTool43.SharedProps.AppearancesSmall.Appearance = appearance39;
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance40.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            buttonTool43.SharedProps.AppearancesSmall.HotTrackAppearance = appearance40;
            buttonTool43.SharedProps.Caption = "Application &Setting";
            appearance41.Image = ((object)(resources.GetObject("appearance41.Image")));
            buttonTool44.SharedProps.AppearancesLarge.Appearance = appearance41;
            appearance42.Image = ((object)(resources.GetObject("appearance42.Image")));
            buttonTool44.SharedProps.AppearancesSmall.Appearance = appearance42;
            appearance43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(201)))));
            appearance43.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(157)))));
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            buttonTool44.SharedProps.AppearancesSmall.HotTrackAppearance = appearance43;
            buttonTool44.SharedProps.Caption = "Show All Clients";
            labelTool5.SharedProps.Caption = "Last Name";
            labelTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance44.Image = ((object)(resources.GetObject("appearance44.Image")));
            buttonTool45.SharedProps.AppearancesLarge.Appearance = appearance44;
            appearance45.Image = ((object)(resources.GetObject("appearance45.Image")));
            buttonTool45.SharedProps.AppearancesSmall.Appearance = appearance45;
            buttonTool45.SharedProps.Caption = "Settings";
            popupMenuTool8.SharedProps.Caption = "&Measurement";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool46});
            buttonTool47.SharedProps.Caption = "History List";
            buttonTool48.SharedProps.Caption = "New Measurement";
            buttonTool49.SharedProps.Caption = "ToolBtnHistoryList";
            buttonTool49.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool50.SharedProps.Caption = "ToolBtnNewMeasurement";
            buttonTool50.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool51.SharedProps.Caption = "ToolBtnStart";
            buttonTool51.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool52.SharedProps.Caption = "ToolBtnStop";
            buttonTool52.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool53.SharedProps.Caption = "ToolBtnClear";
            buttonTool53.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool54.SharedProps.Caption = "ToolBtnSave";
            buttonTool54.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            labelTool6.SharedProps.Caption = "Date of Birth";
            labelTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            textBoxTool5.SharedProps.Caption = "SearchLastName";
            textBoxTool6.SharedProps.Caption = "SearchDOB";
            buttonTool55.SharedProps.Caption = "Data Protect";
            stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.System;
            stateButtonTool6.OptionSetKey = "Client";
            appearance46.Image = ((object)(resources.GetObject("appearance46.Image")));
            stateButtonTool6.SharedProps.AppearancesLarge.Appearance = appearance46;
            appearance47.Image = ((object)(resources.GetObject("appearance47.Image")));
            stateButtonTool6.SharedProps.AppearancesSmall.Appearance = appearance47;
            stateButtonTool6.SharedProps.Caption = "All Clients";
            stateButtonTool7.OptionSetKey = "Client";
            appearance48.Image = ((object)(resources.GetObject("appearance48.Image")));
            stateButtonTool7.SharedProps.AppearancesLarge.Appearance = appearance48;
            appearance49.BackColor = System.Drawing.Color.DarkOrange;
            appearance49.BackColor2 = System.Drawing.Color.Gold;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            stateButtonTool7.SharedProps.AppearancesLarge.PressedAppearance = appearance49;
            appearance50.Image = ((object)(resources.GetObject("appearance50.Image")));
            stateButtonTool7.SharedProps.AppearancesSmall.Appearance = appearance50;
            stateButtonTool7.SharedProps.Caption = "Search Client";
            stateButtonTool8.OptionSetKey = "Client";
            appearance51.Image = ((object)(resources.GetObject("appearance51.Image")));
            stateButtonTool8.SharedProps.AppearancesLarge.Appearance = appearance51;
            appearance52.Image = ((object)(resources.GetObject("appearance52.Image")));
            stateButtonTool8.SharedProps.AppearancesSmall.Appearance = appearance52;
            stateButtonTool8.SharedProps.Caption = "New Client";
            stateButtonTool9.OptionSetKey = "Client";
            appearance53.Image = ((object)(resources.GetObject("appearance53.Image")));
            stateButtonTool9.SharedProps.AppearancesLarge.Appearance = appearance53;
            appearance54.Image = ((object)(resources.GetObject("appearance54.Image")));
            stateButtonTool9.SharedProps.AppearancesSmall.Appearance = appearance54;
            stateButtonTool9.SharedProps.Caption = "Client Info";
            controlContainerTool2.Control = this.pictureBox1;
            controlContainerTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnAlwaysMenus;
            controlContainerTool2.SharedProps.MaxWidth = 182;
            controlContainerTool2.SharedProps.Width = 247;
            buttonTool57.SharedProps.Caption = "Import";
            buttonTool58.SharedProps.Caption = "Import Data";
            buttonTool59.SharedProps.Caption = "Export Data";
            buttonTool60.SharedProps.Caption = "Online Help";
            buttonTool61.SharedProps.Caption = "Herbal Information";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool5,
            popupMenuTool6,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            stateButtonTool5,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            labelTool4,
            textBoxTool4,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            popupMenuTool7,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            labelTool5,
            buttonTool45,
            popupMenuTool8,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            labelTool6,
            textBoxTool5,
            textBoxTool6,
            buttonTool55,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            buttonTool56,
            controlContainerTool2,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61});
            this.ultraToolbarsManager1.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Form1_Toolbars_Dock_Area_Top
            // 
            this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
            this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1018, 180);
            this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Bottom
            // 
            this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 538);
            this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
            this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1018, 0);
            this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Left
            // 
            this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 180);
            this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
            this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 358);
            this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Right
            // 
            this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1018, 180);
            this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
            this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 358);
            this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsDockArea1
            // 
            this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 538);
            this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
            this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(1018, 0);
            this.ultraToolbarsDockArea1.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsDockArea2
            // 
            this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 180);
            this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
            this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(0, 358);
            this.ultraToolbarsDockArea2.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsDockArea3
            // 
            this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(1018, 180);
            this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
            this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(0, 358);
            this.ultraToolbarsDockArea3.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraStatusBar1
            // 
            appearance55.FontData.Name = "Verdana";
            appearance55.FontData.SizeInPoints = 8F;
            appearance55.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraStatusBar1.Appearance = appearance55;
            this.ultraStatusBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 538);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Padding = new Infragistics.Win.UltraWinStatusBar.UIElementMargins(0, 2, 0, 0);
            ultraStatusPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel1.MarqueeInfo.MarqueeDirection = Infragistics.Win.UltraWinStatusBar.Direction.Left;
            ultraStatusPanel1.Text = "All information is provided for research purpose";
            ultraStatusPanel1.Width = 350;
            ultraStatusPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel2.Text = "Copyright© 2005 Northwind Wellness Inc.";
            this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.ultraStatusBar1.Size = new System.Drawing.Size(1018, 29);
            this.ultraStatusBar1.TabIndex = 38;
            this.ultraStatusBar1.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2003;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(9, 20);
            this.ClientSize = new System.Drawing.Size(1018, 567);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ultraToolbarsDockArea3);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this.ultraToolbarsDockArea2);
            this.Controls.Add(this.ultraToolbarsDockArea1);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Text = "DALVILIN2005";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Reuses the active child if it already has the requested type; otherwise it reuses the
        /// first open child of that type, or creates one with no control box and a light blue
        /// background. For example, with LibraryMng active, asking for CreateNewClient closes
        /// LibraryMng before showing the client form. The method shows, activates and maximizes the
        /// child it returns. formType must have a public parameterless constructor, because
        /// Activator creates it.
        /// </summary>
        public Form getMdiClient(Type formType)
        {
            if (ActiveMdiChild != null && ActiveMdiChild.GetType() == formType)
            {
                return ActiveMdiChild;
            }

            Form frmToShow = null;

            foreach (Form childForm in MdiChildren)
            {
                if (childForm.GetType() == formType)
                {
                    frmToShow = childForm; break;
                }
            }

            // Closing happens before the new form is shown, so a ClientManager is the only child
            // that survives a switch.
            if (ActiveMdiChild != null && ActiveMdiChild.GetType() != typeof(ClientManager))
            {
                ActiveMdiChild.Close();
            }

            if (frmToShow == null)
            {
                frmToShow = (Form)Activator.CreateInstance(formType);

                frmToShow.MdiParent = this;

                frmToShow.ControlBox = false;

                frmToShow.MaximizeBox = false;

                frmToShow.MinimizeBox = false;

                frmToShow.BackColor = Color.FromArgb(210, 230, 255);
            }

            frmToShow.Show();

            frmToShow.Activate();

            frmToShow.WindowState = FormWindowState.Maximized;

            return frmToShow;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The tip dialog is modal, so the rest of loading waits until it is dismissed.
            if (DALVILINApp.getAppSettingDB().getSetting("ShowTips") != "NO")
            {
                Tip t = new Tip();

                t.ShowDialog();
            }

            // Licensed (non-demo) runs hide the Registration tool and show the EMASTAG logo tool.
            if (!DALVILINApp.isDemo)
            {
                ultraToolbarsManager1.Tools["Registration"].SharedProps.Visible = false;

                ultraToolbarsManager1.Tools["EMASTAG"].SharedProps.Visible = true;
            }

            if (DALVILINApp.Device == null)
            {
                MessageBox.Show(this, "DALVILIN 2005 device was not found.");
            }
            else
            {
                // The default prefix is kept if reading the serial number throws, so a read
                // failure still counts as a valid device.
                string serialNumber = "AC6";

                try
                {
                    serialNumber = DALVILINApp.Device.GetSerialNumber();
                }
                catch (Exception)
                {
                }

                if (serialNumber.StartsWith("AC6"))
                {
                    MessageBox.Show(this, "DALVILIN 2005 device was found.");
                }
                else
                {
                    MessageBox.Show(this, "DALVILIN 2005 device was found, but serial number is not valid");

                    // Clearing the shared device makes later code, including MainForm_Closing,
                    // treat the device as absent.
                    DALVILINApp.Device = null;
                }
            }

            // Creating the ClientManager last matters because MainForm_MdiChildActivate does
            // nothing while _clientManager is still null, and the measurement, search and
            // navigation handlers rely on it.
            _clientManager = getClientManager();
        }

        private void createNewClient()
        {
            getMdiClient(typeof(CreateNewClient));
        }

        private void createNewMeasurement()
        {
            // A client ID of 0 means no client is selected, and then no measurement form is
            // opened.
            if (_clientManager.getCurrentClientID() != 0)
            {
                NewMeasurement newMeasurement = getMdiClient(typeof(NewMeasurement)) as NewMeasurement;

                // The ID is set after getMdiClient has already shown the form, including when an
                // existing NewMeasurement form is reused.
                newMeasurement.ClientID = _clientManager.getCurrentClientID();
            }
        }

        private void showPrintSetup()
        {
            PrintSetup printSetup = new PrintSetup();

            printSetup.ShowDialog();
        }

        private void showMeasurementHistoryList()
        {
        }

        private void showAppSetting()
        {
            ApplicationSetting appSetting = new ApplicationSetting();

            appSetting.ShowDialog();
        }

        private void showLibraryMng()
        {
            getMdiClient(typeof(LibraryMng));
        }

        /// <summary>
        /// During loading _clientManager is still null, so this call creates the ClientManager
        /// child through getMdiClient; after that it returns the stored instance.
        /// </summary>
        public ClientManager getClientManager()
        {
            if (_clientManager == null)
            {
                return (ClientManager)getMdiClient(typeof(ClientManager));
            }
            else
            {
                return _clientManager;
            }
        }

        public void showAllClients()
        {
            // Any other child in front is closed first, so the client list is shown without a
            // competing form.
            if (_clientManager != ActiveMdiChild)
            {
                ActiveMdiChild.Close();
            }

            getClientManager().ShowAllClients();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key;

            // Any tool other than the search button hides the SearchClient toolbar before its own
            // action runs.
            if (key != "ToolBarSearch" && ultraToolbarsManager1.Toolbars["SearchClient"].Visible == true)
            {
                ultraToolbarsManager1.Toolbars["SearchClient"].Visible = false;
            }

            // Menu items and toolbar buttons use different keys, such as "New Client" and
            // "NewClient", so each action here matches both keys.
            if (key == "New Client" || key == "NewClient")
            {
                createNewClient();
            }
            else if (key == "New Measurement" || key == "NewMeasurement")
            {
                createNewMeasurement();
            }
            else if (key == "MeasurementHistoryList")
            {
                showMeasurementHistoryList();
            }
            else if (key == "Quit" || key == "Exit")
            {
                Close();
            }
            else if (key == "ShowAllClients" || key == "Show All Clients")
            {
                showAllClients();
            }
            else if (key == "Search Client" || key == "SearchClient")
            {
                searchClient();
            }
            else if (key == "Open Client" || key == "ClientInfo")
            {
                showClientInfo();
            }
            else if (key == "AppSetting" || key == "ToolBtnAppSetting")
            {
                showAppSetting();
            }
            else if (key == "LibraryMng")
            {
                showLibraryMng();
            }
            else if (key == "Print")
            {
                showPrintSetup();
            }
            else if (key == "ToolBarSearch")
            {
                searchClient();
            }
            else if (key == "navFirst" || key == "navLast" || key == "navPrevious" || key == "navNext")
            {
                navClient(key);
            }
            else if (key == "Registration")
            {
                showRegistration();
            }
            else if (key == "About")
            {
                showAbout();
            }
            else if (key == "Import Data")
            {
                showImport();
            }
            else if (key == "Export Data")
            {
                showExport();
            }
            else if (key == "Online Help")
            {
                ProcessStartInfo startInfo = new ProcessStartInfo("http://www.vendor.example/");

                startInfo.WindowStyle = ProcessWindowStyle.Normal;

                Process.Start(startInfo);
            }
            else if (key == "Herbal Information")
            {
                showHerbalInformation();
            }
        }

        private void showImport()
        {
            ImportData importData = new ImportData();

            importData.ShowDialog(this);

            importData = null;
        }

        private void showExport()
        {
            ExportData exportData = new ExportData();

            exportData.ShowDialog(this);

            exportData = null;
        }

        private void showHerbalInformation()
        {
            InformationHerb informationHerb = new InformationHerb();

            informationHerb.ShowDialog(this);

            informationHerb = null;
        }

        private void showAbout()
        {
            About about = new About();

            about.ShowDialog(this);

            about = null;
        }

        private void showRegistration()
        {
            if (DALVILINApp.isDemo)
            {
                Welcome welcome = new Welcome();

                welcome.ShowDialog();

                welcome = null;

                // The flag is checked again after the dialog closes, because the Welcome dialog
                // can end demo mode; in that case the Registration tool is hidden.
                if (!DALVILINApp.isDemo)
                {
                    ultraToolbarsManager1.Tools["Registration"].SharedProps.Visible = false;
                }
            }
        }

        private void navClient(string navCommand)
        {
            // Navigation goes to the client list when it is in front, or to a ClientInfo child
            // when one is active; for any other child the command is ignored.
            if (ActiveMdiChild == _clientManager)
            {
                _clientManager.Navigate(navCommand);
            }
            else if (ActiveMdiChild.GetType() == typeof(ClientInfo))
            {
                (ActiveMdiChild as ClientInfo).Navigate(navCommand);
            }
        }

        public void showClientInfo()
        {
            _clientManager.showClientInfo();
        }

        private void searchClient()
        {
            // Searching only runs while the client list is the active child; the criteria from the
            // dialog are applied only if it was not cancelled.
            if (_clientManager != ActiveMdiChild) return;

            SearchClient sc = new SearchClient();

            sc.ShowDialog();

            if (!sc.IsCancel)
            {
                getClientManager().searchClient(sc.getFirstName(), sc.getLastName(), sc.getDOB());
            }

            sc.Close();

            sc.Dispose();

            sc = null;
        }

        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // This returns early during start-up, before the ClientManager exists, and whenever no
            // child is active.
            if (_clientManager == null) return;

            if (this.ActiveMdiChild == null) return;

            // When a form other than the client list becomes active, the search toolbar is hidden
            // and the form is set to Normal before the line below maximizes it again.
            if (ActiveMdiChild != _clientManager && ultraToolbarsManager1.Toolbars["SearchClient"].Visible == true)
            {
                ultraToolbarsManager1.Toolbars["SearchClient"].Visible = false;

                ActiveMdiChild.WindowState = FormWindowState.Normal;
            }

            ActiveMdiChild.WindowState = FormWindowState.Maximized;
        }

        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // Answering No cancels the close. Answering Yes closes the shared device and clears it
            // before the form goes away.
            if (MessageBox.Show("Are you sure you want to quit?", "Exit Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                if (DALVILINApp.Device != null)
                {
                    DALVILINApp.Device.Close();

                    DALVILINApp.Device = null;
                }
            }
        }
    }
}
