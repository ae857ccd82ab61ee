/*
 * Fills report-header PDF cells by cell ID, taking the sub-header and clinic block from settings
 * read through the AppSettingDB fetched at construction. The text is written with setCellText, and
 * unknown IDs return false with the cell left untouched.
 */
using System;

namespace DALVILIN.Class.CellBuilder
{
	public class AppSettings : CellBuilderBase
	{
		private AppSettingDB appdb;
	    public AppSettings(){appdb=DALVILINApp.getAppSettingDB();}
		
		public override bool Build(Aspose.Pdf.Cell _cell)
		{
			String text=null;
			switch (_cell.ID)
			{
				case "CellReportHeader":
					text = "DALVILIN Analysis Report\nhttp://www.vendor-site.example";
					break;
				case "CellReportSubHeader":
					text = appdb.getSetting("ReportTitle1") + "\n" + appdb.getSetting("ReportTitle2");
					break;
				case "CellClinicInfo":
					String address2=appdb.getSetting("Address2");
					String address3 = appdb.getSetting("Address3");
					// An empty optional address line adds nothing, while a non-empty one gets its
					// own line break, so Address2 "Suite 4" with an empty Address3 gives Address1,
					// then Suite 4, then Phone.
					if (address2.Length > 0) address2 += "\n";
					if (address3.Length > 0) address3 += "\n";
					text = appdb.getSetting("ClinicName") + "\nAddress:" +
					appdb.getSetting("Address1") + "\n" + address2 + address3 +
						"Phone:" + appdb.getSetting("Phone");
					break;
			}
			if (text == null) return false;
			setCellText(_cell, text);
			return true;
		}
	}
}
