using Infragistics.Win.UltraWinToolbars;

namespace DALVILIN.Forms
{
	public partial class PrintSetup : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private UltraToolbarsManager ultraToolbarsManager1;
		private UltraToolbarsDockArea _PrintSetup_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _PrintSetup_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _PrintSetup_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _PrintSetup_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor6;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor5;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
	}
}
