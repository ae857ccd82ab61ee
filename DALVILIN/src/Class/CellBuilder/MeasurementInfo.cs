/*
 * Fills report cells whose ID is "CellMeasurementDateTime" or "CellMeasurementNotes" from one
 * measurement. Build returns true only when it wrote the cell, which tells PDFTableBuilder to stop
 * offering that cell to other builders.
 */
using System;

namespace DALVILIN.Class.CellBuilder
{
    public class MeasurementInfo : CellBuilderBase
    {
        private Measurement mMeasurement = null;
        public MeasurementInfo(Measurement _measurement)
        {
            mMeasurement = _measurement;
        }
        public override bool Build(Aspose.Pdf.Cell _cell)
        {            
                String strValue = null;
                switch (_cell.ID)
                {
                    case "CellMeasurementDateTime":
                        strValue = "Measurement Date: " + mMeasurement.RecordingTime.ToShortDateString() +
                            "   Measurement Time: " + mMeasurement.RecordingTime.ToShortTimeString() ;
                        break;
                    case "CellMeasurementNotes":
                        strValue = mMeasurement.Notes;
                        break;
                    default:
                        break;
                }

                // A null Notes value also ends up here, so a measurement without notes leaves its
                // cell unclaimed for the remaining builders.
                if (strValue == null)
                    return false;
                else
                {
                    setCellText(_cell, strValue);
                    return true;
                }

        }
    }
}
