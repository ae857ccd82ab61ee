/*
 * Holds one side's reading for a measure point: it copies the point's attributes and adds the raw
 * value, the side and a compensated value derived from Factor.
 */
using System;

namespace DALVILIN.Class
{
	public class DataItem:MeasurePoint 
	{
		private Int16 _leftright;
		public decimal MeasureValue;

		/// <summary>
		/// Base name plus side letter, e.g. "X" on the left gives "XL", the form allNames uses for
		/// column names.
		/// </summary>
		public string PointName { get { return pointname + (isLeft ? "L" : "R"); } }
		public string MeridianName { get { return pointname; } set { pointname = value; } }

		public decimal CompensateValue
		{
			// Scales by (1 + Factor) and rounds to 4 places: 50 with Factor 0.1 gives 55.0000.
			get { return decimal.Round(MeasureValue * (1 + Factor),4); }
		}

		public bool isLeft
		{
			get { return _leftright == 0; }
			// Setting false does nothing; a new item is left because _leftright starts at 0.
			set { if (value) _leftright = 0; }
		}

		public bool isRight
		{
			get { return _leftright == 1; }
			set { if (value) _leftright = 1; }
		}

		public DataItem(MeasurePoint point)
		{
			this.pointname = point.pointname;
			this.YinYang = point.YinYang;
			this.WuXing = point.WuXing;
			this.Factor = point.Factor;
			this.HandFoot = point.HandFoot;
			NervGroup = point.NervGroup;
			Abbreviation = point.Abbreviation;
			this.WuXingText = point.WuXingText;
		}

		public DataItem()
		{ }
	}
}
