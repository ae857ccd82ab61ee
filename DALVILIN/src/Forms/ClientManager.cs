/*
 * Shows clients from ClientDB in an Infragistics grid inside a WinForms form, and turns clicks on
 * grid cells into delete, detail, measurement and e-mail actions. The grid is bound either to a
 * whole DataSet or to the DefaultView of its first table, and getGridDataSource resolves both, so
 * searches, letter buttons and reloads all filter that table through RowFilter. Loading shows
 * recent clients and then builds the letter buttons. The chosen client is shared through
 * DALVILINApp.CurrentClientID: Navigate and grdClients_MouseUp write it, getCurrentClientID reads
 * it, and it falls back to the grid's active row when it is 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using DALVILIN.Class;
using Infragistics.Win.UltraWinToolbars;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Summary description for ClientManager.
	/// </summary>
	public class ClientManager : System.Windows.Forms.Form
	{
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
        /// <summary>
        /// Fetched from the main form on first use in showClientInfo and kept for later calls;
        /// onClientInfoClosed clears it so the next call fetches a form again.
        /// </summary>
        private ClientInfo _ClientInfoForm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.Panel Form1_Fill_Panel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.Panel Panel1;
        /// <summary>
        /// Bound to a DataSet or to a DataView of its first table, depending on which method last
        /// set DataSource.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grdClients;
        /// <summary>
        /// Holds lbTotal, lbFilter and the 27 letter buttons that createFilterButtons adds at load.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lbFilter;
        private System.Windows.Forms.Label lbTotal;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ClientManager()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClientManager));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Form1_Fill_Panel = new System.Windows.Forms.Panel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.grdClients = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.lbFilter = new System.Windows.Forms.Label();
            this.lbTotal = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Form1_Fill_Panel.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdClients)).BeginInit();
            this.panelFilter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsDockArea1
            // 
            this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
            this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 582);
            this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
            this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(889, 0);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageSize = new System.Drawing.Size(36, 36);
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ultraToolbarsDockArea2
            // 
            this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
            this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
            this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(0, 582);
            // 
            // ultraToolbarsDockArea3
            // 
            this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
            this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(889, 0);
            this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
            this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(0, 582);
            // 
            // Form1_Fill_Panel
            // 
            this.Form1_Fill_Panel.Controls.Add(this.Panel1);
            this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Form1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Form1_Fill_Panel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Form1_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
            this.Form1_Fill_Panel.Size = new System.Drawing.Size(889, 582);
            this.Form1_Fill_Panel.TabIndex = 18;
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel1.Controls.Add(this.grdClients);
            this.Panel1.Controls.Add(this.panelFilter);
            this.Panel1.Controls.Add(this.panel2);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(889, 582);
            this.Panel1.TabIndex = 1;
            // 
            // grdClients
            // 
            this.grdClients.Cursor = System.Windows.Forms.Cursors.Default;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(203)), ((System.Byte)(222)));
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdClients.DisplayLayout.Appearance = appearance1;
            appearance6.BackColor = System.Drawing.Color.Gold;
            appearance6.BackColor2 = System.Drawing.Color.LemonChiffon;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.ForeColor = System.Drawing.Color.Navy;
            this.grdClients.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdClients.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdClients.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdClients.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdClients.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.grdClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdClients.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grdClients.Location = new System.Drawing.Point(0, 40);
            this.grdClients.Name = "grdClients";
            this.grdClients.Size = new System.Drawing.Size(885, 499);
            this.grdClients.TabIndex = 3;
            this.grdClients.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdClients_MouseUp);
            this.grdClients.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.grdClients_MouseEnterElement);
            this.grdClients.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdClients_InitializeLayout);
            // 
            // panelFilter
            // 
            this.panelFilter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(203)), ((System.Byte)(222)));
            this.panelFilter.Controls.Add(this.lbFilter);
            this.panelFilter.Controls.Add(this.lbTotal);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFilter.Location = new System.Drawing.Point(0, 539);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(885, 39);
            this.panelFilter.TabIndex = 2;
            // 
            // lbFilter
            // 
            this.lbFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFilter.Font = new System.Drawing.Font("Verdana", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbFilter.ForeColor = System.Drawing.Color.Navy;
            this.lbFilter.Location = new System.Drawing.Point(120, 0);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(96, 39);
            this.lbFilter.TabIndex = 1;
            this.lbFilter.Text = "Browse Name";
            this.lbFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotal
            // 
            this.lbTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbTotal.Font = new System.Drawing.Font("Verdana", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbTotal.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbTotal.Location = new System.Drawing.Point(0, 0);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(120, 39);
            this.lbTotal.TabIndex = 0;
            this.lbTotal.Text = "Total Clients:1000";
            this.lbTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(203)), ((System.Byte)(222)));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(885, 40);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(885, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "Client Management";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ClientManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(9, 20);
            this.ClientSize = new System.Drawing.Size(889, 582);
            this.Controls.Add(this.Form1_Fill_Panel);
            this.Controls.Add(this.ultraToolbarsDockArea2);
            this.Controls.Add(this.ultraToolbarsDockArea3);
            this.Controls.Add(this.ultraToolbarsDockArea1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientManager";
            this.Text = "ClientManager";
            this.Load += new System.EventHandler(this.ClientManager_Load);
            this.Form1_Fill_Panel.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdClients)).EndInit();
            this.panelFilter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Unlike ShowAllClients, this neither calls DataBind nor activates or shows the form.
        /// decorateGrid runs after binding because it works on band 0's columns.
        /// </summary>
        public void ShowRecentClients()
        {
            grdClients.DataSource = ClientDB.getRecent();
            decorateGrid();
            refreshTotalClients();
        }

        public void ShowAllClients()
        {
            // Assigning a new DataSet replaces any filtered view; reloadData reapplies the old
            // filter afterwards.
            grdClients.DataSource = ClientDB.getAll();
            grdClients.DataBind();
            decorateGrid();
            // Activate is called only when another MDI child of the main form is active.
            if (DALVILINApp.getMainForm().ActiveMdiChild != this)
            {
                this.Activate();
            }
            this.Show();
            refreshTotalClients();
        }

        /// <summary>
        /// Returns 0 when no client is chosen. A nonzero DALVILINApp.CurrentClientID, set by
        /// grdClients_MouseUp and Navigate, takes precedence over the grid's active row.
        /// </summary>
        public long getCurrentClientID()
        {
            if (DALVILINApp.CurrentClientID == 0)
            {
                if (grdClients.ActiveRow == null)
                {
                    return 0;
                }
                // A missing or non-numeric __ClientID cell makes this throw instead of returning
                // 0.
                return long.Parse(grdClients.ActiveRow.Cells["__ClientID"].Value.ToString());
            }
            return DALVILINApp.CurrentClientID;
        }


        public void deleteClientByID(long _ClientID)
        {
            // The database delete comes first; the matching row is then removed from the local
            // table so the grid updates without a reload.
            ClientDB.delete(_ClientID.ToString());
            DataSet ds = getGridDataSource();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (int.Parse(dr["__ClientID"].ToString()) == _ClientID)
                {
                    ds.Tables[0].Rows.Remove(dr);
                    grdClients.Refresh();
                    // Stopping here is required, because removing a row from the collection being
                    // enumerated would break the foreach on its next step.
                    break;
                }
            }
        }


        public void searchClient(string firstname,string lastname,string DOB)
        {
            // Client Name search is OR logic rather than AND
            DataSet ds = getGridDataSource();
            // Example: firstname "Ann", others empty, gives "(FirstName like '%Ann%' or LastName
            // like '%Ann%') and ". The trim below removes the final five characters " and ". If
            // all three are empty the filter is "", which shows every row. Conditions for
            // different fields are joined with and.
            string tempQ = "";
            if (firstname != "")
            {
                tempQ = "(FirstName like '%"+escapeFilterValue(firstname)+"%' or LastName like '%"+escapeFilterValue(firstname)+ "%') and ";
            }
            if (lastname  != "")
            {
                tempQ = tempQ + "(LastName like '%" + escapeFilterValue(lastname) + "%' or  FirstName like '%" + escapeFilterValue(lastname) + "%') and ";
            }
            if (DOB != "")
            {
                // No "and " follows this condition, so a filter that ends with DOB skips the trim.
                tempQ = tempQ + "[__DOB]='" + escapeFilterValue(DOB) + "'";
            }
            if (tempQ.EndsWith("and "))
            {
                tempQ = tempQ.Substring(0, tempQ.Length - 5);
            }
            ds.Tables[0].DefaultView.RowFilter = tempQ;
            // Binding to the view sends later getGridDataSource calls down its DataView branch.
            grdClients.DataSource = ds.Tables[0].DefaultView;
            decorateGrid();
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted RowFilter literal: O'Neil
        /// becomes O''Neil. Null is returned unchanged.
        /// </summary>
        private static string escapeFilterValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        public void Navigate(string navCommand)
        {
            // An empty grid returns here, before ActiveRow is read in the last line.
            if (grdClients.Rows.Count == 0) return;
            if (navCommand == "navFirst")
            {
                grdClients.ActiveRow = grdClients.Rows[0];
            }
            else if (navCommand == "navLast")
            {
                grdClients.ActiveRow = grdClients.Rows[grdClients.Rows.Count - 1];
            }
            else if (grdClients.ActiveRow == null)
            {
                // Next or Previous with no active row starts at the first client.
                grdClients.ActiveRow = grdClients.Rows[0];
            }
            else if (navCommand == "navNext")
            {
                // At the edges the active row stays put: with 5 rows and index 4, navNext leaves
                // index 4.
                if (grdClients.ActiveRow.Index < grdClients.Rows.Count -1)
                {
                    grdClients.ActiveRow = grdClients.Rows[grdClients.ActiveRow.Index + 1];
                }
            }
            else if (navCommand == "navPrevious")
            {
                if (grdClients.ActiveRow.Index > 0)
                {
                    grdClients.ActiveRow = grdClients.Rows[grdClients.ActiveRow.Index - 1];
                }
            }
            // Published so that getCurrentClientID prefers this row over later hover changes of
            // the active row. An unknown command still runs this line with the current active row.
            DALVILINApp.CurrentClientID = long.Parse(grdClients.ActiveRow.Cells["__ClientID"].Value.ToString());
        }

        /// <summary>
        /// Does nothing when no client is chosen. ClientID is set before loadData so the form loads
        /// the right client.
        /// </summary>
        public void showClientInfo()
        {
            long _ClientID = getCurrentClientID();
            if (_ClientID != 0)
            {
                if (_ClientInfoForm == null)
                {
                    _ClientInfoForm = DALVILINApp.getMainForm().getMdiClient(typeof(ClientInfo)) as ClientInfo;
                }
                _ClientInfoForm.ClientID = _ClientID;
                _ClientInfoForm.loadData();
            }
        }

        public void onClientInfoClosed()
        {
            _ClientInfoForm = null;
            // Reloads the grid from the database and keeps any current filter.
            reloadData();
        }

        public void reloadData()
        {
            DataSet ds = getGridDataSource();
            // The filter is read before ShowAllClients binds a fresh DataSet, whose view starts
            // without a filter.
            string q = ds.Tables[0].DefaultView.RowFilter;
            ds = null;
            ShowAllClients();
            // With an empty filter the grid stays bound to the DataSet itself.
            if (q != "")
            {
                ds = getGridDataSource();
                ds.Tables[0].DefaultView.RowFilter = q;
                grdClients.DataSource = ds.Tables[0].DefaultView;
                decorateGrid();
            }
            refreshTotalClients();
        }

        private void createFilterButtons()
        {
            Infragistics.Win.Misc.UltraButton tempBTN;
            // Codes 65 to 90 are the ASCII letters A to Z, and 91 becomes the "All" button, 27
            // buttons in all.
            for (Byte i = 65; i <= 91; ++i)
            {
                tempBTN = new Infragistics.Win.Misc.UltraButton();
                tempBTN.Width = 20;
                tempBTN.Height = 20;
                tempBTN.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
                tempBTN.FlatMode = true;
                tempBTN.Parent = panelFilter;
                
                // Left is set while Width is still 20: A sits at 230+1*20=250, Z at 750, and All
                // at 770 before it widens to 35.
                tempBTN.Left = 230+(i - 64) * tempBTN.Width;
                tempBTN.Appearance.Cursor = Cursors.Hand;
                tempBTN.Top = 6;
                tempBTN.Appearance.FontData.Name = "Verdana";
                tempBTN.Appearance.ForeColor = Color.Navy;
                tempBTN.Appearance.FontData.SizeInPoints = 7;
                tempBTN.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                
                tempBTN.Visible = true;
                if (i <= 90)
                {
                    tempBTN.Text = System.Text.Encoding.ASCII.GetString(new byte[] { i });
                }
                else
                {
                    tempBTN.Text = "All";
                    tempBTN.Width = 35;
                }
                // All buttons share one handler, which tells them apart by their Text.
                tempBTN.Click += new EventHandler(btnshortcut_Click);
            }
        }

        private void decorateGrid()
        {
            // The unbound Delete column is added only once per band layout, so repeated calls do
            // not add duplicates.
            if (grdClients.DisplayLayout.Bands[0].Columns.IndexOf("Delete") == -1)
            {
                UltraGridColumn _Column = grdClients.DisplayLayout.Bands[0].Columns.Add("Delete");
                _Column.CellAppearance.Image = imageList1.Images[0];
                _Column.Width = 50;
                _Column.CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            }
            // Needs an Email column in the bound data, or the indexer throws.
            grdClients.DisplayLayout.Bands[0].Columns["Email"].CellAppearance.Image = imageList1.Images[1];
            // A new decorator is built with the grid on every call, and the instance is not kept.
            new Clients_gridDecorator(grdClients);
        }


        private void ClientManager_Load(object sender, System.EventArgs e)
        {
            ShowRecentClients();
            createFilterButtons();
        }

        /// <summary>
        /// "All" reloads everything and drops any filter. A letter filters __shortcutchar to that
        /// letter and replaces any search filter instead of combining with it.
        /// </summary>
        private void btnshortcut_Click(object sender, System.EventArgs e)
        {
            if ((sender as Infragistics.Win.Misc.UltraButton).Text == "All")
            {
                ShowAllClients();
                return;
            }
            DataSet ds = getGridDataSource();
            ds.Tables[0].DefaultView.RowFilter = "__shortcutchar='" + (sender as Infragistics.Win.Misc.UltraButton).Text + "'";
            grdClients.DataSource = ds.Tables[0].DefaultView;
            decorateGrid();
        }
        /// <summary>
        /// DataSource must be a DataSet or a DataView. A null DataSource throws at GetType, and any
        /// other type leaves the cast null so .Table throws.
        /// </summary>
        private DataSet getGridDataSource()
        {
            DataSet ds;
            if (grdClients.DataSource.GetType() == typeof(DataSet))
            {
                ds = grdClients.DataSource as DataSet;
            }
            else
            {
                ds = (grdClients.DataSource as DataView).Table.DataSet;
            }
            return ds;
        }

        private void deleteClient()
        {
            // grdClients_MouseUp sets CurrentClientID just before calling this, so the clicked row
            // is the one deleted.
            long _ClientID = getCurrentClientID();
            this.deleteClientByID(_ClientID);
            this.refreshTotalClients();
        }

        private void showemail(string emailaddr)
        {
            if (emailaddr == "")
            {
                return;
            }
            // The mailto: URI is started through the shell, which opens the system's mail handler
            // with the address filled in.
            ProcessStartInfo start = new ProcessStartInfo("mailto:" + emailaddr);
            start.WindowStyle = ProcessWindowStyle.Normal;
            System.Diagnostics.Process.Start(start);
        }

        private void refreshTotalClients()
        {
            // Counts clients in the database, whatever filter is on the grid.
            lbTotal.Text = "Total Clients:" + ClientDB.TotalClients();
        }

        /// <summary>
        /// Hovering over a cell makes its row active, and the Email cell gets its full text as a
        /// tooltip. When CurrentClientID is 0, getCurrentClientID falls back to this hovered row.
        /// </summary>
        private void grdClients_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (e.Element.GetType() == typeof(Infragistics.Win.UltraWinGrid.CellUIElement))
            {
                Infragistics.Win.UltraWinGrid.CellUIElement uiElement = e.Element as Infragistics.Win.UltraWinGrid.CellUIElement;
                if (uiElement == null)
                {
                    return;
                }
                if (uiElement.Column.Key == "Email")
                {
                    uiElement.Cell.ToolTipText = uiElement.Cell.Text;
                }
                if (uiElement.Cell.Row != null)
                {
                    if (uiElement.Cell.Row != grdClients.ActiveRow)
                    {
                        grdClients.ActiveRow = grdClients.Rows[uiElement.Cell.Row.Index];
                    }
                }
            }
        }
        /// <summary>
        /// Returns when no client is chosen; otherwise loads that client's last measurement into
        /// the MeasurementChart child of the main form and shows it.
        /// </summary>
        private void showLastMeasurement()
        {
            long _ClientID = getCurrentClientID();
            if (_ClientID == 0)
            {
                return;
            }
            MeasurementChart mf = DALVILINApp.getMainForm().getMdiClient(typeof(MeasurementChart)) as MeasurementChart;
            mf.getClientLastMeasurement(_ClientID);
            mf.Show();
        }

        private void grdClients_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit-tests the click point and returns when it lies on no layout element.
            UIElement elem = grdClients.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

            if (elem == null) return;

            UltraGridCell _GridCell = (UltraGridCell)elem.GetContext(typeof(UltraGridCell));
            
            // CurrentClientID is refreshed from the active row before dispatch, so each action
            // below works on that row. Clicks on other columns, or outside any cell, only update
            // this selection.
            if (grdClients.ActiveRow == null)
            {
                DALVILINApp.CurrentClientID = 0;
            }
            else
            {
                DALVILINApp.CurrentClientID = long.Parse(grdClients.ActiveRow.Cells["__ClientID"].Value.ToString());
                grdClients.ActiveRow.Selected = true;
            }
            if (_GridCell != null)
            {
                if (_GridCell.Column.Key == "Delete")
                {
                    // Deletion runs only after the user confirms.
                    if (myMsgbox.OKCancel(this, "Are you sure to delete this client?") == true)
                    {
                        this.deleteClient();
                    }
                }
                else
                {
                    if (_GridCell.Column.Key == "FirstName" || _GridCell.Column.Key == "LastName")
                    {
                        this.showClientInfo();
                    }
                    else
                    {
                        if (_GridCell.Column.Key == "Last Measurement")
                        {
                            showLastMeasurement();
                        }
                        else
                        {
                            if (_GridCell.Column.Key == "Email")
                            {
                                showemail(_GridCell.Text);
                            }
                        }

                    }
                }
            }
        }

        private void grdClients_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }
    }
}
