namespace DALVILIN.Forms
{
	// Not done yet: its behaviour comes with issue 7.
	public class LibraryMng : System.Windows.Forms.Form
	{
	}
}
