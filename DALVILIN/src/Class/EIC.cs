/*
 * Sums compensated readings into five-element groups, adding or subtracting each item by the sign
 * prefix of its WuXing, then halves each absolute total. Thresholds come from an HCR built on the
 * same results: the absolute values of H1 plus L1 and of H2 plus L2 divide values into Normal,
 * Tolerable and Imbalance bands. The min, max and range-string methods report the bounds of the
 * band a status or value falls in.
 */
using System;

namespace DALVILIN.Class
{
	public class EIC
	{
		private decimal _metal;
		private decimal _ministerialfire;
		private decimal _earth;
		private decimal _water;
		private decimal _monarchfire;
		private decimal _wood;

		private decimal _H1;
		private decimal _H2;
		private decimal _L1;
		private decimal _L2;

		/// <summary>
		/// With thresholds 10 and 20: 9 is Normal, 15 is Tolerable, and 20 or more is Imbalance.
		/// </summary>
		public EICStatus getEICStatus(decimal EICValue)
		{
			if (EICValue < _H1 + _L1) return EICStatus.Normal;
			if (EICValue >= _H1 + _L1 && EICValue < _H2 + _L2) return EICStatus.Tolerable;
			return EICStatus.Imbalance;
		}

		public decimal getMinValue(EICStatus _status)
		{
			if (_status == EICStatus.Normal) return 0;
			if (_status == EICStatus.Imbalance) return _H2 + _L2;
			return _H1 + _L1;
		}

		public string getRangeString(EICStatus _status)
		{
			// With thresholds 10 and 20, Tolerable prints "10.00- 20.00".
			return string.Format("{0:0.00}- {1:0.00}",getMinValue(_status),getMaxValue(_status));
		}

		public decimal getMinValue(decimal EICValue)
		{
			return getMinValue(getEICStatus(EICValue));
		}

		public decimal getMaxValue(EICStatus _status)
		{
			if (_status == EICStatus.Normal) return _H1 + _L1;
			if (_status == EICStatus.Tolerable) return _H2 + _L2;
			// Imbalance has no upper threshold, so its top is twice the second one: 20 gives 40.
			return 2 * (_H2 + _L2);
		}

		public decimal getMaxValue(decimal EICValue)
		{
			return getMaxValue(getEICStatus(EICValue));
		}

		public decimal Metal { get { return _metal; } }
		public decimal MinisterialFire { get { return _ministerialfire; } }
		public decimal Earth { get { return _earth; } }
		public decimal Water { get { return _water; } }
		public decimal MonarchFire { get { return _monarchfire; } }
		public decimal Wood { get { return _wood; } }

		public EIC(MeasurementResults result)
		{
			HCR hcr = new HCR(result);
			// HCR returns L1 and L2 as negatives, so absolute values make each threshold a sum of
			// magnitudes.
			_H1 = Math.Abs(hcr.H1);
			_H2 = Math.Abs(hcr.H2);
			_L1 = Math.Abs(hcr.L1);
			_L2 = Math.Abs(hcr.L2);

			foreach (DataItem item in result.DataItems)
			{
				switch (item.WuXing)
				{
					case "+metal": _metal += item.CompensateValue; break;
					case "-metal": _metal -= item.CompensateValue; break;
					case "+ministerialfire": _ministerialfire += item.CompensateValue; break;
					case "-ministerialfire": _ministerialfire -= item.CompensateValue; break;
					case "+earth": _earth += item.CompensateValue; break;
					case "-earth": _earth -= item.CompensateValue; break;
					case "+water": _water += item.CompensateValue; break;
					case "-water": _water -= item.CompensateValue; break;
					case "+monarchfire": _monarchfire += item.CompensateValue; break;
					case "-monarchfire": _monarchfire -= item.CompensateValue; break;
					case "-wood": _wood -= item.CompensateValue; break;
					case "+wood": _wood += item.CompensateValue; break;
					// A WuXing outside the twelve signed names aborts construction; the message
					// names the item's meridian.
					default: throw new Exception("Invalid item wuxing name" + item.MeridianName);
				}
			}
			// The net is taken before Abs: metal items of +30 and -20 net 10, giving 5.
			_metal = Math.Abs(_metal) / 2;
			_ministerialfire = Math.Abs(_ministerialfire) / 2;
			_earth = Math.Abs(_earth) / 2;
			_water = Math.Abs(_water) / 2;
			_wood = Math.Abs(_wood) / 2;
			_monarchfire = Math.Abs(_monarchfire) / 2;
		}
	}
}
