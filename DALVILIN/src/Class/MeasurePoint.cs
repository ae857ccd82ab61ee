/*
 * Holds one measure point's attributes, filled from measurepoint rows by MeasurePointDB, with
 * integer codes for limb, yin/yang and nerve group plus a five-element name and a compensation
 * Factor. isHand and isYin test for 0 and isFoot and isYang test for 1, so any other code makes
 * both tests of a pair false. MeasurementResults treats a point that is not hand as foot and one
 * that is not yin as yang.
 */
namespace DALVILIN.Class
{
	public class MeasurePoint
	{
		private int _id;
		private string _Code;
		private string _Abbreviation;
		private string _pointname;
		private string _Meridian;
		private string _Location;

		private int _HandFoot;

		
		private int _YinYang;
		
		
		/// <summary>
		/// EIC accepts only twelve values here, such as "+metal" or "-wood", and throws for any
		/// other.
		/// </summary>
		private string _WuXing;
		private string _WuXingText;
		/// <summary>
		/// DataItem scales a reading by 1 + Factor, so 0 leaves it unchanged.
		/// </summary>
		private decimal _Factor;
		/// <summary>
		/// MeasurementResults.nervRatio stores group g at slots 2(g-1) and 2g-1 of eight, so only 1
		/// to 4 fit.
		/// </summary>
		private int _NervGroup;
		private string _pointDescription;
		
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Code
		{
			get { return _Code; }
			set { _Code = value; }
		}
		public string pointname
		{
			get { return _pointname; }
			set { _pointname = value; }
		}
		public string PointDescription
		{
			get { return _pointDescription; }
			set { _pointDescription = value; }
		}
		public string Meridian
		{
			get { return _Meridian; }
			set { _Meridian = value; }
		}
		public string Location
		{
			get { return _Location; }
			set { _Location = value; }
		}
		public decimal Factor
		{
			get { return _Factor; }
			set { _Factor = value; }
		}
		public int HandFoot
		{
			get { return _HandFoot; }
			set { _HandFoot = value; }
		}
		public int YinYang
		{
			get { return _YinYang; }
			set { _YinYang = value; }
		}
		public string WuXing
		{
			get { return _WuXing; }
			set { _WuXing = value; }
		}
		public string WuXingText
		{
			get { return _WuXingText; }
			set { _WuXingText = value; }
		}
		public int NervGroup
		{
			get { return _NervGroup; }
			set { _NervGroup = value; }
		}
		public string Abbreviation
		{
			get { return _Abbreviation; }
			set { _Abbreviation = value; }
		}

		public bool isHand() { return HandFoot == 0; }
		public bool isFoot() { return HandFoot == 1; }
		public bool isYin() { return YinYang == 0; }
		public bool isYang() { return YinYang == 1; }
	}
}
