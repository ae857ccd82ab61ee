/*
 * Shows and edits one client. loadData loads the client for ClientID into the embedded information
 * control, puts the client's full name in the header label and passes the client to the side bar.
 * Navigate saves first, asks the main form's client manager to move, then reloads for the
 * manager's current ID. Closing saves unless a delete has set ClientID to -1, and then notifies
 * the client manager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	public class ClientInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel MainPanel, LeftPanel;
		private UserControl.Explorbar explorbar1;
		private System.Windows.Forms.Panel RightPanel;
		private System.Windows.Forms.Label lbClientName;
        private Infragistics.Win.Misc.UltraButton btnUndo;
        private Infragistics.Win.Misc.UltraButton btnDelete;
        private Infragistics.Win.Misc.UltraButton btnExit;
        private UserControl.ClientInformation ucClientInfo;
        private System.Windows.Forms.Panel panelbuttons;
		/// <summary>
		/// A value of 0 loads nothing; -1 marks a deleted client.
		/// </summary>
		public long ClientID;
		private System.ComponentModel.Container components = null;


		public ClientInfo()
		{
			InitializeComponent();

		}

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

		#region Windows Form Designer generated code	
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.MainPanel = new System.Windows.Forms.Panel();
            this.RightPanel = new System.Windows.Forms.Panel();
            this.panelbuttons = new System.Windows.Forms.Panel();
            this.btnUndo = new Infragistics.Win.Misc.UltraButton();
            this.btnDelete = new Infragistics.Win.Misc.UltraButton();
            this.btnExit = new Infragistics.Win.Misc.UltraButton();
            this.ucClientInfo = new DALVILIN.UserControl.ClientInformation();
            this.lbClientName = new System.Windows.Forms.Label();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.explorbar1 = new DALVILIN.UserControl.Explorbar();
            this.MainPanel.SuspendLayout();
            this.RightPanel.SuspendLayout();
            this.panelbuttons.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.RightPanel);
            this.MainPanel.Controls.Add(this.LeftPanel);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(931, 514);
            this.MainPanel.TabIndex = 38;
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.panelbuttons);
            this.RightPanel.Controls.Add(this.ucClientInfo);
            this.RightPanel.Controls.Add(this.lbClientName);
            this.RightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightPanel.Location = new System.Drawing.Point(192, 0);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(739, 514);
            this.RightPanel.TabIndex = 1;
            // 
            // panelbuttons
            // 
            this.panelbuttons.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
            this.panelbuttons.Controls.Add(this.btnUndo);
            this.panelbuttons.Controls.Add(this.btnDelete);
            this.panelbuttons.Controls.Add(this.btnExit);
            this.panelbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelbuttons.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.panelbuttons.Location = new System.Drawing.Point(0, 449);
            this.panelbuttons.Name = "panelbuttons";
            this.panelbuttons.Size = new System.Drawing.Size(739, 65);
            this.panelbuttons.TabIndex = 88;
            // 
            // btnUndo
            // 
            this.btnUndo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnUndo.FlatMode = true;
            this.btnUndo.Location = new System.Drawing.Point(163, 18);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(69, 28);
            this.btnUndo.TabIndex = 86;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnDelete.FlatMode = true;
            this.btnDelete.Location = new System.Drawing.Point(259, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(69, 28);
            this.btnDelete.TabIndex = 85;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnExit.FlatMode = true;
            this.btnExit.Location = new System.Drawing.Point(355, 18);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(125, 28);
            this.btnExit.TabIndex = 84;
            this.btnExit.Text = "Save && Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ucClientInfo
            // 
            this.ucClientInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
            this.ucClientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucClientInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ucClientInfo.ForeColor = System.Drawing.Color.Navy;
            this.ucClientInfo.Location = new System.Drawing.Point(0, 37);
            this.ucClientInfo.Name = "ucClientInfo";
            this.ucClientInfo.Size = new System.Drawing.Size(739, 477);
            this.ucClientInfo.TabIndex = 32;
            // 
            // lbClientName
            // 
            this.lbClientName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(230)), ((System.Byte)(255)));
            this.lbClientName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbClientName.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbClientName.ForeColor = System.Drawing.Color.Navy;
            this.lbClientName.Location = new System.Drawing.Point(0, 0);
            this.lbClientName.Name = "lbClientName";
            this.lbClientName.Size = new System.Drawing.Size(739, 37);
            this.lbClientName.TabIndex = 31;
            this.lbClientName.Text = "Jane Sample";
            this.lbClientName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // LeftPanel
            // 
            this.LeftPanel.Controls.Add(this.explorbar1);
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(192, 514);
            this.LeftPanel.TabIndex = 0;
            // 
            // explorbar1
            // 
            this.explorbar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorbar1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.explorbar1.Location = new System.Drawing.Point(0, 0);
            this.explorbar1.Name = "explorbar1";
            this.explorbar1.Size = new System.Drawing.Size(192, 514);
            this.explorbar1.TabIndex = 0;
            this.explorbar1.Load += new System.EventHandler(this.explorbar1_Load);
            // 
            // ClientInfo
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(931, 514);
            this.Controls.Add(this.MainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientInfo";
            this.Text = "Client Information";
            this.Resize += new System.EventHandler(this.ClientInfo_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ClientInfo_Closing);
            this.Activated += new System.EventHandler(this.ClientInfo_Activated);
            this.MainPanel.ResumeLayout(false);
            this.RightPanel.ResumeLayout(false);
            this.panelbuttons.ResumeLayout(false);
            this.LeftPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }		
		#endregion
	
		public void Navigate(string navCommand)
		{
			//先保存
			Save();

			DALVILINApp.getMainForm().getClientManager().Navigate(navCommand);
			// The new ID is read from the manager only after it has moved.
			this.ClientID = DALVILINApp.getMainForm().getClientManager().getCurrentClientID();
			this.loadData();
		}

		public void loadData()
		{
			// With ID 0 the label keeps its designer text.
			if (this.ClientID !=0)
			{
				ucClientInfo.loadClientInfo(this.ClientID);
				Client cli = ucClientInfo.getClient();
				this.lbClientName.Text = cli.getFullName();
				explorbar1.LoadClientInfo(cli);
				cli = null;
			}
		}

		public void Before_Client_Change()
		{
		}

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            // This reloads from the stored ID, which drops any edits that were not saved.
            ucClientInfo.loadClientInfo(this.ClientID);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            bool bOK = myMsgbox.OKCancel(this, "Are you sure to delete this client?");

            if (bOK)
            {
                DALVILINApp.getMainForm().getClientManager().deleteClientByID(this.ClientID);
                // This must be set before Close, or the Closing handler would save the deleted
                // client again.
                this.ClientID = -1;
                this.Close();
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
        }
		void Save()
		{
			//与数据库交换
			ucClientInfo.saveClientInfo();

			ClientDB.Save(ucClientInfo.getClient());
		}
		private void ClientInfo_Resize(object sender, System.EventArgs e)
		{
			// This pins the width on every resize, even though the designer sets it to 192.
			LeftPanel.Width = 168;
		}

		private void ClientInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		    if (this.ClientID != -1)
		    {
		        Save();
		    }

            // The manager is notified whether or not a save ran.
            DALVILINApp.getMainForm().getClientManager().onClientInfoClosed();
		}

		private void ClientInfo_Activated(object sender, System.EventArgs e)
		{
			// getClient is null until something has been loaded.
			if (this.ucClientInfo.getClient()!=null)
			{
				explorbar1.LoadClientInfo(this.ucClientInfo.getClient());

			}
		}

		private void explorbar1_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
