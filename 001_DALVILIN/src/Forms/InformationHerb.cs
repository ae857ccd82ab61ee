namespace DALVILIN.Forms
{
	// Not done yet: its behaviour comes with issue 8.
	public class InformationHerb : System.Windows.Forms.Form
	{
	}
}
