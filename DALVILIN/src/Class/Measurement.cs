/*
 * Holds, loads and stores one session of 24 readings, and turns them into the totals that HCR and
 * EIC use. Measurement keeps the readings as decimals, left then right for each of twelve points,
 * with per-point double properties over the slots. MeasurementDB reads the newest or a given row,
 * inserts new rows and saves notes. MeasurementResults pairs each reading with its point from
 * DALVILINApp.MeasurePoints and adds up compensated totals by side, limb and yin/yang.
 */
using System;
using System.Data;
using System.Text;
using DALVILIN;

namespace DALVILIN.Class
{
	public class Measurement
	{
		private int _ClientID;
		private int _MeasurementID;
		private DateTime _RecordingTime;
		/// <summary>
		/// Slot 2k is the left and 2k+1 the right reading of point k, the same order allNames and
		/// MeasurementResults use.
		/// </summary>
		private decimal[] _value;
		private string _Notes;

		public int ClientID
		{
			get { return _ClientID; }
			set { _ClientID = value; }
		}
		public int MeasurementID
		{
			get { return _MeasurementID; }
			set { _MeasurementID = value; }
		}
		public DateTime RecordingTime
		{
			get { return _RecordingTime; }
			set { _RecordingTime = value; }
		}
		/// <summary>
		/// Each property converts between double and the decimal slot; converting NaN or an
		/// out-of-range double to decimal throws OverflowException.
		/// </summary>
		public double LungL
		{
			get { return (double)_value[0]; }
			set { _value[0] = (decimal)value; }
		}
		public double LungR
		{
			get { return (double)_value[1]; }
			set { _value[1] = (decimal)value; }
		}
		public double PericardiumL
		{
			get { return (double)_value[2]; }
			set { _value[2] = (decimal)value; }
		}
		public double PericardiumR
		{
			get { return (double)_value[3]; }
			set { _value[3] = (decimal)value; }
		}
		public double HeartL
		{
			get { return (double)_value[4]; }
			set { _value[4] = (decimal)value; }
		}
		public double HeartR
		{
			get { return (double)_value[5]; }
			set { _value[5] = (decimal)value; }
		}
		public double SIntestineL
		{
			get { return (double)_value[6]; }
			set { _value[6] = (decimal)value; }
		}
		public double SIntestineR
		{
			get { return (double)_value[7]; }
			set { _value[7] = (decimal)value; }
		}
		public double SanjiaoL
		{
			get { return (double)_value[8]; }
			set { _value[8] = (decimal)value; }
		}
		public double SanjiaoR
		{
			get { return (double)_value[9]; }
			set { _value[9] = (decimal)value; }
		}
		public double LIntestineL
		{
			get { return (double)_value[10]; }
			set { _value[10] = (decimal)value; }
		}
		public double LIntestineR
		{
			get { return (double)_value[11]; }
			set { _value[11] = (decimal)value; }
		}
		public double SpleenL
		{
			get { return (double)_value[12]; }
			set { _value[12] = (decimal)value; }
		}
		public double SpleenR
		{
			get { return (double)_value[13]; }
			set { _value[13] = (decimal)value; }
		}
		public double LiverL
		{
			get { return (double)_value[14]; }
			set { _value[14] = (decimal)value; }
		}
		public double LiverR
		{
			get { return (double)_value[15]; }
			set { _value[15] = (decimal)value; }
		}
		public double KidneyL
		{
			get { return (double)_value[16]; }
			set { _value[16] = (decimal)value; }
		}
		public double KidneyR
		{
			get { return (double)_value[17]; }
			set { _value[17] = (decimal)value; }
		}
		public double BladderL
		{
			get { return (double)_value[18]; }
			set { _value[18] = (decimal)value; }
		}
		public double BladderR
		{
			get { return (double)_value[19]; }
			set { _value[19] = (decimal)value; }
		}
		public double GallBladderL
		{
			get { return (double)_value[20]; }
			set { _value[20] = (decimal)value; }
		}
		public double GallBladderR
		{
			get { return (double)_value[21]; }
			set { _value[21] = (decimal)value; }
		}
		public double StomachL
		{
			get { return (double)_value[22]; }
			set { _value[22] = (decimal)value; }
		}
		public double StomachR
		{
			get { return (double)_value[23]; }
			set { _value[23] = (decimal)value; }
		}

		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}

		public decimal getValue(int index)
		{
			// Clamps when reading, not when storing: 250 reads as 200 and -3 as 0.
			if (_value[index] >= 200) return 200;
			if (_value[index] <= 0) return 0;
			return _value[index];
		}

		public void setValue(int index, decimal Value)
		{
			_value[index] = Value;
		}

		public bool isAllZero()
		{
			// Checks the raw stored values, so a slot holding -5 counts as non-zero even though
			// getValue returns 0.
			for (int i=0; i<_value.Length;i++ )
				if (_value[i] != 0) return false;
			return true;
		}

		public int Length
		{
			get { return _value.Length;}
		}

		public Measurement()
		{
			_value = new decimal[24];
			for (int i = 0; i < _value.Length; i++) _value[i] = 0;
		}
	}

	public class MeasurementDB
	{
		public MeasurementDB()
		{
		}

		public Measurement getClientLastMeasurement(long _ClientID)
		{
			// Picks the client's newest row by RecordingTime.
			DataSet ds = DataAccess.getDataSet("Select top 1 * from Measurement where ClientID=" 
				+ _ClientID.ToString() + " order by RecordingTime desc"); 
			Measurement obj = new Measurement();
			// With no row, a new all-zero Measurement is returned instead of null, which isAllZero
			// can detect.
			if (ds.Tables[0].Rows.Count > 0)
				CBO.FillObject(ds.Tables[0].Rows[0], obj);
			return obj;
		}
		public Measurement load(long _MeasurementID)
		{
			DataSet ds = DataAccess.getDataSet("Select * from Measurement where MeasurementID="
				+ _MeasurementID.ToString());
			Measurement obj = new Measurement();
			// An unknown ID likewise returns a Measurement with zero IDs and zero readings.
			if (ds.Tables[0].Rows.Count > 0)
				CBO.FillObject(ds.Tables[0].Rows[0], obj);
			return obj;
		}

		public void Insert(Measurement item)
		{
			StringBuilder sb = new StringBuilder(100);
			// The column list comes from allNames, so MeasurePoints order must match slot order
			// for each value to land in its column.
			sb.Append("Insert into Measurement ( ClientID,RecordingTime,"
			+ DALVILINApp.MeasurePoints.allNames() + ")");
			// RecordingTime is written as a #-delimited date literal.
			sb.Append(" Values (" + item.ClientID.ToString() + ",#" + item.RecordingTime + "#,");
			for(int i=0; i<24;i++)
			{
				// Values pass through getValue, so stored readings are clamped to 0..200.
				sb.Append(item.getValue(i).ToString());
				if (i < 23)	sb.Append(",");
			}
			sb.Append(")");

			DataAccess.ExecuteNonQuery(sb.ToString());

			// The client's last-measure date is updated only after the measurement row is written,
			// so a failed insert leaves it unchanged.
			DataAccess.ExecuteNonQuery("update client set LastMeasure='" + item.RecordingTime +
				"' where ClientID=" + item.ClientID);
		}

		public static void SaveMeasurementNotes(long _MeasurementID, string Notes)
		{
			try
			{
				// Single quotes are doubled so the notes stay inside the quoted string; null notes
				// are stored as empty text.
				DataAccess.ExecuteNonQuery("Update Measurement set Notes='" + (Notes ?? "").Replace("'", "''") +
				"' Where MeasurementID=" + _MeasurementID);
			}
			catch
			{
				// The error is shown and swallowed, so the caller gets no sign that the save
				// failed.
				myMsgbox.Warning(null, "Error when save notes!");
			}
		}
	}

	public class MeasurementResults
	{
		/// <summary>
		/// Same length and slot order as the measurement's readings.
		/// </summary>
		public DataItem[] DataItems;

		/// <summary>
		/// Only the total, yin, hand and left sums are kept; yang, foot and right are the total
		/// minus these, e.g. total 100 with yin 40 gives yang 60.
		/// </summary>
		private decimal _TotalCompensate;
		private decimal _TotalYin;
		private decimal _TotalHand;
		private decimal _TotalLeft;

		private decimal _maxnervGroup;
		public decimal MaxNervGroup
		{
			get { return _maxnervGroup; }
		}

		private decimal _minnervGroup;
		public decimal MinNervGroup
		{
			get { return _minnervGroup; }
		}

		public decimal TotalCompensate
		{
			get { return _TotalCompensate; }
		}
		public decimal TotalYin
		{
			get { return _TotalYin; }
		}
		public decimal TotalYang
		{
			get { return _TotalCompensate - _TotalYin; }
		}
		public decimal TotalFoot
		{
			get { return _TotalCompensate - _TotalHand; }
		}
		public decimal TotalHand
		{
			get { return _TotalHand; }
		}
		public decimal TotalLeft
		{
			get { return _TotalLeft; }
		}
		public decimal TotalRight
		{
			get { return _TotalCompensate - _TotalLeft; }
		}

		public decimal nervRatio
		{
			get
			{
				// Two slots per nerve group: group g's left sum at 2(g-1) and its right at 2g-1.
				decimal[] sum = new decimal[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
				foreach (DataItem item in DataItems)
				{
					if (item.isLeft)
						sum[2 * (item.NervGroup-1) ] += item.CompensateValue;
					else
						sum[2 * (item.NervGroup-1)+1] += item.CompensateValue;
				}
				//find min max
				_maxnervGroup=sum[0];
				_minnervGroup=sum[0];
				// All eight slots are compared, so a slot no item filled makes the minimum 0 and
				// the ratio 0.
				for(int i=1;i<=7;i++)
				{
					if(_maxnervGroup < sum[i]) _maxnervGroup=sum[i];
					if(_minnervGroup >sum[i]) _minnervGroup=sum[i];
				}
				// A zero minimum returns 0 instead of dividing; max 60 with min 40 gives 1.5.
				if(_minnervGroup!=0) return _maxnervGroup / _minnervGroup;
				return 0;
			}
		}

		public MeasurementResults(Measurement objMeasurement)
		{
			// The count comes from the measurement, and reading i uses point i/2, so MeasurePoints
			// needs at least half that many items.
			DataItems = new DataItem[objMeasurement.Length];

			_TotalCompensate = 0;
			_TotalYin = 0;
			_TotalHand = 0;

			for (int i = 0; i < DataItems.Length; i++)
			{
				DataItems[i] = new DataItem(DALVILINApp.MeasurePoints.Items[i / 2]);
				// Even slots are left and odd slots right: slot 5 is the right reading of point 2.
				if (i % 2 == 0) DataItems[i].isLeft = true; else DataItems[i].isRight = true;
				DataItems[i].MeasureValue = objMeasurement.getValue(i);
				
				// Totals add CompensateValue, which is the clamped reading scaled by the point's
				// Factor.
				_TotalCompensate += DataItems[i].CompensateValue;
				if (DataItems[i].isHand()) _TotalHand += DataItems[i].CompensateValue;
				if (DataItems[i].isYin()) _TotalYin += DataItems[i].CompensateValue;
				if (DataItems[i].isLeft) _TotalLeft += DataItems[i].CompensateValue;
			}
		}
	}
}
