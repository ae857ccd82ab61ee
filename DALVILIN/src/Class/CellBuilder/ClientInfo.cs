/*
 * Fills client-detail PDF cells from the Client given to the constructor, picking the text by cell
 * ID. Build writes the text through setCellText, and IDs it does not match return false with the
 * cell unchanged.
 */
using Aspose.Pdf;

namespace DALVILIN.Class.CellBuilder
{
	public class ClientInfo : CellBuilderBase
	{
		private Client mClient;

		public ClientInfo()
		{
		}

		public ClientInfo(Client _client)
		{
			mClient = _client;
		}

		public override bool Build(Aspose.Pdf.Cell _cell)
		{
			string text = null;
			switch (_cell.ID)
			{
				case "CellClientName":
					text = "Name: " + mClient.getFullName();
					break;
				case "CellClientGender":
					text = "Gender: " + mClient.Gender;
					break;
				case "CellClientAge":
					text = "Age: " + mClient.Age;
					break;
				case "CellClientDOB":
					text = "D.O.B.: " + mClient.DOB;
					break;
				// Parts are joined with single spaces and a comma after City, so an empty Address2
				// leaves two spaces in a row.
				case "CellClientAddr":
					text = "Address: " + mClient.Address1 + " " +
					mClient.Address2 + " " + mClient.City + ", " +
					mClient.State + " " + mClient.Zip;
					break;
				case "CellClientPhone":
					text = "Tel: " + mClient.PhoneHome;
					break;

				// Holds the same four fields as the separate name, gender, DOB and age cells, on
				// one line with tab separators.
				case "CellClientNameGenderDOBAge":
					text = "Name: " + mClient.getFullName() + "\t  Gender: " + mClient.Gender
				+ "\t  D.O.B.: " + mClient.DOB + "\t  Age: " + mClient.Age;
					break;


			}
			// Every case above reads mClient, so they need the constructor that takes a client.
			if (text == null) return false;
			setCellText(_cell, text);
			return true;
		}
	}
}
