namespace DALVILIN.Forms
{
	// Not done yet: its behaviour comes with issue 8.
	public class ExportData : System.Windows.Forms.Form
	{
	}
}
