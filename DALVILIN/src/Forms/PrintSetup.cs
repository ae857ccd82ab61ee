/*
 * Builds a print dialog with Print, Preview and Printer Setup toolbar buttons, a Detailed/Simple
 * format list and checkboxes for report sections.
 */
namespace DALVILIN.Forms
{
	public partial class PrintSetup : System.Windows.Forms.Form
	{
		public PrintSetup()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes the toolbar manager, which was created inside
			// that container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preview");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Printer Setup");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Print Format");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preview");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Printer Setup");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Print Format");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
			Infragistics.Win.Appearance Appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList ValueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.ValueListItem ValueList1_Item1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem ValueList1_Item2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance Appearance26 = new Infragistics.Win.Appearance();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._PrintSetup_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PrintSetup_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PrintSetup_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PrintSetup_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)this.ultraToolbarsManager1).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			Appearance2.BackColor = System.Drawing.Color.FromArgb(221, 236, 255);
			Appearance2.BackColor2 = System.Drawing.Color.FromArgb(128, 169, 223);
			Appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			ultraToolbar1.Settings.Appearance = Appearance2;
			ultraToolbar1.Text = "UltraToolbar1";
			labelTool1.InstanceProps.IsFirstInGroup = true;
			comboBoxTool1.InstanceProps.Width = 51;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {buttonTool1, buttonTool2, buttonTool3, labelTool1, comboBoxTool1});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {ultraToolbar1});
			buttonTool4.SharedProps.Caption = "Print";
			buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool5.SharedProps.Caption = "Preview";
			buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool6.SharedProps.Caption = "Printer Setup";
			buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			labelTool2.SharedProps.Caption = "Print Format";
			labelTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			Appearance26.BorderColor = System.Drawing.Color.SteelBlue;
			comboBoxTool2.SharedProps.AppearancesSmall.Appearance = Appearance26;
			comboBoxTool2.SharedProps.Caption = "ComboBoxTool1";
			ValueList1.DropDownListMinWidth = 0;
			ValueList1_Item1.DataValue = "ValueListItem0";
			ValueList1_Item1.DisplayText = "Detailed";
			ValueList1_Item2.DataValue = "ValueListItem1";
			ValueList1_Item2.DisplayText = "Simple";
			ValueList1.ValueListItems.Add(ValueList1_Item1);
			ValueList1.ValueListItems.Add(ValueList1_Item2);
			comboBoxTool2.ValueList = ValueList1;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {buttonTool4, buttonTool5, buttonTool6, labelTool2, comboBoxTool2});
			this._PrintSetup_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PrintSetup_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._PrintSetup_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._PrintSetup_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PrintSetup_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._PrintSetup_Toolbars_Dock_Area_Left.Name = "_PrintSetup_Toolbars_Dock_Area_Left";
			this._PrintSetup_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 282);
			this._PrintSetup_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			this._PrintSetup_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PrintSetup_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._PrintSetup_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._PrintSetup_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PrintSetup_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(320, 27);
			this._PrintSetup_Toolbars_Dock_Area_Right.Name = "_PrintSetup_Toolbars_Dock_Area_Right";
			this._PrintSetup_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 282);
			this._PrintSetup_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			this._PrintSetup_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PrintSetup_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._PrintSetup_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._PrintSetup_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PrintSetup_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._PrintSetup_Toolbars_Dock_Area_Top.Name = "_PrintSetup_Toolbars_Dock_Area_Top";
			this._PrintSetup_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(320, 27);
			this._PrintSetup_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			this._PrintSetup_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PrintSetup_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._PrintSetup_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._PrintSetup_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PrintSetup_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 309);
			this._PrintSetup_Toolbars_Dock_Area_Bottom.Name = "_PrintSetup_Toolbars_Dock_Area_Bottom";
			this._PrintSetup_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(320, 0);
			this._PrintSetup_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.ultraCheckEditor4);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.ultraCheckEditor2);
			this.groupBox1.Controls.Add(this.ultraCheckEditor1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 27);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 282);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Printing Options";
			this.groupBox3.Controls.Add(this.ultraCheckEditor6);
			this.groupBox3.Controls.Add(this.ultraCheckEditor5);
			this.groupBox3.Location = new System.Drawing.Point(8, 200);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(272, 80);
			this.groupBox3.TabIndex = 45;
			this.groupBox3.TabStop = false;
			this.ultraCheckEditor6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraCheckEditor6.FlatMode = true;
			this.ultraCheckEditor6.Location = new System.Drawing.Point(8, 48);
			this.ultraCheckEditor6.Name = "ultraCheckEditor6";
			this.ultraCheckEditor6.Size = new System.Drawing.Size(168, 24);
			this.ultraCheckEditor6.TabIndex = 43;
			this.ultraCheckEditor6.Text = "Ryodoraku Diagnosis";
			this.ultraCheckEditor5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraCheckEditor5.FlatMode = true;
			this.ultraCheckEditor5.Location = new System.Drawing.Point(8, 24);
			this.ultraCheckEditor5.Name = "ultraCheckEditor5";
			this.ultraCheckEditor5.Size = new System.Drawing.Size(168, 24);
			this.ultraCheckEditor5.TabIndex = 42;
			this.ultraCheckEditor5.Text = "Meridian Diagnosis";
			this.ultraCheckEditor4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraCheckEditor4.FlatMode = true;
			this.ultraCheckEditor4.Location = new System.Drawing.Point(16, 176);
			this.ultraCheckEditor4.Name = "ultraCheckEditor4";
			this.ultraCheckEditor4.Size = new System.Drawing.Size(168, 24);
			this.ultraCheckEditor4.TabIndex = 44;
			this.ultraCheckEditor4.Text = "Specialist Suggestion";
			this.groupBox2.Controls.Add(this.ultraCheckEditor3);
			this.groupBox2.Location = new System.Drawing.Point(8, 112);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(272, 56);
			this.groupBox2.TabIndex = 43;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Analysis of Energy";
			this.ultraCheckEditor3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraCheckEditor3.FlatMode = true;
			this.ultraCheckEditor3.Location = new System.Drawing.Point(8, 24);
			this.ultraCheckEditor3.Name = "ultraCheckEditor3";
			this.ultraCheckEditor3.Size = new System.Drawing.Size(168, 24);
			this.ultraCheckEditor3.TabIndex = 42;
			this.ultraCheckEditor3.Text = "Bar Diagram";
			Appearance4.TextVAlign = Infragistics.Win.VAlign.Bottom;
			this.ultraCheckEditor2.Appearance = Appearance4;
			this.ultraCheckEditor2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraCheckEditor2.FlatMode = true;
			this.ultraCheckEditor2.Location = new System.Drawing.Point(16, 56);
			this.ultraCheckEditor2.Name = "ultraCheckEditor2";
			this.ultraCheckEditor2.Size = new System.Drawing.Size(264, 48);
			this.ultraCheckEditor2.TabIndex = 42;
			this.ultraCheckEditor2.Text = "External and Internal Contrast of Meridian Energy";
			this.ultraCheckEditor1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraCheckEditor1.FlatMode = true;
			this.ultraCheckEditor1.Location = new System.Drawing.Point(16, 32);
			this.ultraCheckEditor1.Name = "ultraCheckEditor1";
			this.ultraCheckEditor1.Size = new System.Drawing.Size(264, 24);
			this.ultraCheckEditor1.TabIndex = 41;
			this.ultraCheckEditor1.Text = "Data of Meridian Measurement";
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
			this.ClientSize = new System.Drawing.Size(320, 309);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._PrintSetup_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._PrintSetup_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._PrintSetup_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._PrintSetup_Toolbars_Dock_Area_Bottom);
			this.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.Name = "PrintSetup";
			this.Text = "PrintSetup";
			((System.ComponentModel.ISupportInitialize)this.ultraToolbarsManager1).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
