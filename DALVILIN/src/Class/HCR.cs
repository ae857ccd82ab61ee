/*
 * Turns MeasurementResults totals into five ratings, each an HCRBase holding a value and a normal
 * range from V1 up to V2. HCR computes the values (mean compensated reading, hand over foot, yin
 * over yang, left over right, and the nerve-group max over min) and stores a comment string
 * showing the parts. It also gives H1, H2, L1 and L2 as linear functions of the body-energy value,
 * and EIC uses them as its thresholds.
 */
using System;

namespace DALVILIN.Class
{
	public class HCRBase
	{
		public decimal Value;
		public decimal V1;
		public decimal V2;
		public string CommentString;

		public string getStatusString()
		{

			if (Status == HCRStatus.Normal) return "Normal Range";
			if (Status == HCRStatus.Higher) return "Higher than average";
			return "Lower than average";
		}

		public HCRStatus Status
		{
			get
			{
				// V1 is inside the normal range and V2 is not: with 28 and 59, body energy 59 is
				// Higher.
				if (Value < V1) return HCRStatus.Lower;
				if (Value >= V1 && Value < V2) return HCRStatus.Normal;
				return HCRStatus.Higher;
			}
		}

		public decimal getMin()
		{
			if (Status == HCRStatus.Normal) return V1;
			if (Status == HCRStatus.Higher) return V2;
			// Lower bands start at 0, so the display range for Lower is 0 up to V1.
			return 0;
		}

		public decimal getMax()
		{
			if (Status == HCRStatus.Lower) return V1;
			if (Status == HCRStatus.Normal) return V2;
			// Higher has no upper limit, so the display maximum is 1.5 times V2: 59 gives 88.5.
			return 1.5m*V2;
		}

		public HCRBase()
		{
		}

		public HCRBase(decimal _value, decimal _v1, decimal _v2)
		{
			this.Value = _value;
			this.V1 = _v1;
			this.V2 = _v2;
		}

		public string rpt_Range_string()
		{
			// Bounds print as stored decimals, e.g. "[28 - 59]" for BodyEnergy.
			return string.Format("[{0} - {1}]", V1, V2);
		}
	}

	public class BodyEnergy : HCRBase
	{
		public BodyEnergy(decimal _value) : base(_value, 28, 59)
		{
		}
	}

	public class MetabolismFunction : HCRBase
	{
		public MetabolismFunction(decimal _value)
			: base(_value, 0.8m, 1.1m)
		{
		}
	}

	public class MentalStateRatio : HCRBase
	{
		public MentalStateRatio(decimal _value)
			: base(_value, 0.88m, 1.15m)
		{
		}
	}

	public class Musculoskeletal : HCRBase
	{
		public Musculoskeletal(decimal _value)
			: base(_value, 0.8m, 1.1m)
		{
		}
	}

	public class BalanceofAutonomicNerve : HCRBase
	{
		public BalanceofAutonomicNerve(decimal _value)
			: base(_value, 1.0m, 1.5m)
		{
		}
	}

	public class HCR
	{
		public BodyEnergy objBodyEnergy;
		public MetabolismFunction objMetabolismFunction;
		public MentalStateRatio objMentalStateRatio;
		public Musculoskeletal objMusculoskeletal;
		public BalanceofAutonomicNerve objBalanceofAutonomicNerve;

		/// <summary>
		/// These read objBodyEnergy, so they work only after the constructor sets it; at body
		/// energy 40, H1 is 6.612525 + 3.89741 = 10.509935.
		/// </summary>
		public decimal H2 { get { return 12.0875m + 0.17765m * objBodyEnergy.Value; } }
		public decimal H1 { get { return 6.612525m + 0.09743525m * objBodyEnergy.Value; } }
		public decimal L1 { get { return -(6.087525m + 0.0883936m * objBodyEnergy.Value); } }
		public decimal L2 { get { return -(11.5625m + 0.16885m * objBodyEnergy.Value); } }

		public HCR(MeasurementResults objResults)
		{
			// The mean uses a fixed divisor of 24, the length of Measurement's reading array.
			objBodyEnergy = new BodyEnergy(objResults.TotalCompensate / 24);
			objBodyEnergy.CommentString = "Average of Body Energy";

			objMentalStateRatio = new MentalStateRatio(
				objResults.TotalFoot == 0 ? 0 : objResults.TotalHand / objResults.TotalFoot);
			objMentalStateRatio.CommentString = string.Format("Up {0:F} / Down {1:F}",
				objResults.TotalHand, objResults.TotalFoot);

			objMetabolismFunction = new MetabolismFunction(
				objResults.TotalYang == 0 ? 0 : objResults.TotalYin / objResults.TotalYang);
			objMetabolismFunction.CommentString = string.Format("Yin {0:F} / Yang {1:F}",
				objResults.TotalYin,objResults.TotalYang);

			objMusculoskeletal = new Musculoskeletal(
				objResults.TotalRight == 0 ? 0 : objResults.TotalLeft / objResults.TotalRight);
			objMusculoskeletal.CommentString = string.Format("Left {0:F} / Right {1:F}",
				objResults.TotalLeft, objResults.TotalRight);

			// Reading nervRatio also sets MaxNervGroup and MinNervGroup, so it must run before the
			// comment string reads them, as it does here.
			objBalanceofAutonomicNerve = new BalanceofAutonomicNerve(objResults.nervRatio);
			objBalanceofAutonomicNerve.CommentString = string.Format("Hi {0:F} / Lo {1:F}",
				objResults.MaxNervGroup, objResults.MinNervGroup);
		}
	}
}
