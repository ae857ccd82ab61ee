namespace DALVILIN.Forms
{
	// Not done yet: its behaviour comes with issue 8.
	public class ImportData : System.Windows.Forms.Form
	{
	}
}
