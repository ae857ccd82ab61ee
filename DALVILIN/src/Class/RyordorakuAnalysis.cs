/*
 * Builds one text entry per RyordorakuAnalysis row, in id order, pairing each row with the HCR
 * rating its Name selects. Each entry keeps the row's name and description. Its status text comes
 * from the row's Normal, Lower or Higher column, chosen by that rating's Status.
 */
using System;
using System.Collections;
using System.Data;

namespace DALVILIN.Class
{
	public class RyordorakuItem
	{
		public string Name;
		public string Description;
		public string StatusDescription;

	}

	public class RyordorakuAnalysis
	{
		/// <summary>
		/// Holds RyordorakuItem objects; callers must cast each element back.
		/// </summary>
		private ArrayList mItems;

		public ArrayList Items
		{
			get { return mItems; }
		}

		public RyordorakuAnalysis(HCR _hcr)
		{
			loadItems(_hcr);
		}

		private void loadItems(HCR _hcr)
		{
			mItems = new ArrayList();
			RyordorakuItem item;
			HCRBase objItem;
			DataSet ds = DataAccess.getDataSet("Select * from RyordorakuAnalysis order by id");
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				// The name must equal one of the five strings exactly; any other name throws and
				// no list is built.
				if (r["Name"].ToString() == "Body Energy") objItem = _hcr.objBodyEnergy;
				else if (r["Name"].ToString() == "Metabolism Function") objItem = _hcr.objMetabolismFunction;
				else if (r["Name"].ToString() == "Musculoskeletal System") objItem = _hcr.objMusculoskeletal;
				else if (r["Name"].ToString() == "Ratio Mental State") objItem = _hcr.objMentalStateRatio;
				else if (r["Name"].ToString() == "Balance of Autonomic Nerve") objItem = _hcr.objBalanceofAutonomicNerve;
				else throw new Exception("Invalid Name" + r["Name"].ToString());

				item = new RyordorakuItem();
				item.Name = r["Name"].ToString();
				item.Description = r["Description"].ToString();
				// Status returns only Lower, Normal or Higher, so one of these cases always sets
				// the text.
				switch (objItem.Status)
				{
					case HCRStatus.Normal: item.StatusDescription = r["Normal"].ToString(); break; 
					case HCRStatus.Lower: item.StatusDescription = r["Lower"].ToString(); break; 
					case HCRStatus.Higher: item.StatusDescription = r["Higher"].ToString(); break;
				}
				mItems.Add(item);
			}
		}
	}
}
