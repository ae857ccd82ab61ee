/*
 * Loads every measure point once at construction and offers a cursor over them. Items keeps row
 * order. MeasurementResults maps reading i to Items[i/2], and allNames gives the insert column
 * list in that order, so both depend on it.
 */
using System.Text;
using System.Collections.Generic;
using System.Data;

namespace DALVILIN.Class
{
	public class MeasurePointDB
	{
		public MeasurePoint[] Items;

		private int mCurrentIndex;
		public int CurrentIndex { get { return mCurrentIndex; } }

		public MeasurePoint getCurrent()
		{
			return Items[mCurrentIndex];
		}

		public MeasurePoint getFirst()
		{
			mCurrentIndex=0;
			return Items[0];
		}

		public MeasurePoint getFoot()
		{
			// Moves the cursor to the fixed index 7 so getNext carries on from there.
			mCurrentIndex = 7;
			return Items[7];
		}

		public MeasurePoint getNext()
		{
			mCurrentIndex++;
			// Past the end it returns null but leaves the index advanced, so getCurrent then
			// throws.
			if (mCurrentIndex < Items.Length)
				return Items[mCurrentIndex];
			else
				return null;
		}

		public string allNames()
		{
			StringBuilder sb = new StringBuilder(100);
			foreach (MeasurePoint item in Items)
			{
				sb.Append(item.pointname + "L,");
				sb.Append(item.pointname + "R,");
			}
			// Drops the trailing comma: points "A" and "B" give "AL,AR,BL,BR". With no items,
			// Remove gets -1 and throws.
			sb.Remove(sb.Length - 1,1);
			return sb.ToString();
		}

		public MeasurePointDB()
		{
			LoadData();
		}

		private void LoadData()
		{
			DataSet ds = DataAccess.getDataSet("select * from measurepoint");
			Items = new MeasurePoint[ds.Tables[0].Rows.Count];
			int i = 0;
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				Items[i] = new MeasurePoint();
				CBO.FillObject(r, Items[i]);
				i++;
			}
			ds.Dispose();
		}
	}
}
