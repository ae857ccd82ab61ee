using System.Collections;

namespace DALVILIN.Class
{
	/// <summary>
	/// Analyses one measurement: its HCR ratios, its EIC elements and the library entries whose
	/// patterns hold the level of each of its points.
	/// </summary>
	public class Analyst
	{
		public HCR objHCR;
		public EIC objEIC;
		private MeasurementResults mResults;

		public Analyst(Measurement _measurement)
		{
			mResults = new MeasurementResults(_measurement);
			objHCR = new HCR(mResults);
			objEIC = new EIC(mResults);
		}

		/// <summary>
		/// The level bit of a point (0..11): the mean of its left and right compensated values
		/// less the body energy, against the HCR bounds.
		/// </summary>
		public byte getLevel(int point)
		{
			decimal v = (mResults.DataItems[2 * point].CompensateValue + mResults.DataItems[2 * point + 1].CompensateValue) / 2
				- objHCR.objBodyEnergy.Value;
			if (v >= objHCR.H2) return 0x04;
			if (v >= objHCR.H1) return 0x02;
			if (v <= objHCR.L2) return 0x10;
			if (v <= objHCR.L1) return 0x08;
			return 0x01;
		}

		public bool matches(LibraryItem item)
		{
			for (int i = 0; i < item.b.Length; i++)
				if ((item.b[i] & getLevel(i)) == 0) return false;
			return true;
		}

		public ArrayList searchLibrary()
		{
			ArrayList result = new ArrayList();
			foreach (LibraryItem item in DALVILINApp.Library.Items)
				if (matches(item)) result.Add(item);
			return result;
		}
	}
}
