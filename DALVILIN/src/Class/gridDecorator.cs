/*
 * Applies a fixed look and behaviour to an UltraGrid when a decorator is constructed. The base
 * constructor runs its steps in order: background gradient, header style, and layout overrides
 * such as multi-column sort and single-row selection. A final pass over every column of every band
 * aligns text by data type, hides columns whose caption starts with "__", and calls the virtual
 * decorateColumn hook. Clients_gridDecorator overrides that hook to style particular column keys,
 * and its constructor then makes the grid read-only and sets fixed widths.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms;

namespace DALVILIN.Class
{
    public class gridDecorator
    {
        /// <summary>
        /// Assigned first in the constructor; every decorating method reads it, so none of them may
        /// run before that assignment.
        /// </summary>
        UltraGrid grid;
        protected void decorateGrid()
        {
            AppearanceBase appBackground = grid.DisplayLayout.Appearance;           
            appBackground.BackColor = System.Drawing.Color.LightGray;
            appBackground.BackColor2 = System.Drawing.Color.White;
            appBackground.BackGradientStyle = GradientStyle.Vertical;
            appBackground.BorderColor = System.Drawing.Color.Transparent;
            appBackground.ForeColor = System.Drawing.Color.DimGray;         
            // Centre alignment here is a grid-wide default that decorateEachColumn later replaces
            // for string and numeric columns.
            appBackground.TextHAlign = HAlign.Center;
        }
        protected void displayLayout_Override()
        {
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;            
            grid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            grid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            grid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
        }
        protected void decorateTitle()
        {
            //Set a smooth transition with two stop colors for the headers
            AppearanceBase appHeader = grid.DisplayLayout.Override.HeaderAppearance;           
            
            appHeader.BackColor = System.Drawing.Color.White;
            appHeader.BackColor2 = System.Drawing.Color.Gainsboro;
            appHeader.BackGradientStyle = GradientStyle.Vertical;
            appHeader.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appHeader.FontData.Bold = DefaultableBoolean.True;
            appHeader.ForeColor = System.Drawing.Color.DarkBlue;
        }
        protected virtual void decorateColumn(UltraGridBand band, UltraGridColumn column)
        {


        }
        protected void decorateEachColumn()
        {
            
            
            // Only the bands and columns present when the constructor runs are styled here.
            foreach (UltraGridBand band in grid.DisplayLayout.Bands)
            {
                foreach (UltraGridColumn column in band.Columns)
                {

                    AppearanceBase appCol = column.CellAppearance;

                    // Strings align left and the listed numeric types right; other types, such as
                    // DateTime, keep the centred grid default.
                    if (column.DataType == typeof(string))
                    {
                        appCol.TextHAlign = HAlign.Left;

                    }
                    else if (column.DataType == typeof(Int16) || column.DataType == typeof(int) || column.DataType==typeof(float) || column.DataType == typeof(long) || column.DataType == typeof(double) || column.DataType == typeof(decimal))
                    {
                        appCol.TextHAlign = HAlign.Right;
                    }


                    // Hiding is decided by the header caption, not by the column key.
                    if (column.Header.Caption.StartsWith("__"))
                    {
                        column.Hidden = true;
                    }

                    // Runs after the type-based alignment so an override can replace it, as the
                    // clients version does for Age and LastVisit.
                    decorateColumn(band, column);
                }
            }
        }
        /// <summary>
        /// Construct grid decorator with auto format
        /// </summary>
        /// <param name="_grid"></param>
        public gridDecorator(UltraGrid _grid)
        {
            grid = _grid;
            decorateGrid();
            decorateTitle();
            displayLayout_Override();
            decorateEachColumn();
        }
        
    }


    public class Clients_gridDecorator : gridDecorator
    {
        /// <summary>
        /// Called from the base constructor, so it runs before this class's constructor body and
        /// cannot rely on anything set there.
        /// </summary>
        protected override void decorateColumn(UltraGridBand band, UltraGridColumn column)
        {
            
            // String comparison is case-sensitive, so these keys must match the bound column keys
            // exactly.
            if (column.Key == "FirstName" || column.Key=="LastName" || column.Key=="Last Measurement")//default columns
            {
                column.CellAppearance.FontData.Underline = DefaultableBoolean.True;
                column.CellAppearance.ForeColor = System.Drawing.Color.Blue;
                column.CellAppearance.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else if (column.Key=="Email")
            {
                column.CellAppearance.ImageHAlign = HAlign.Center;
                column.CellAppearance.ForegroundAlpha = Alpha.Transparent;                
            }
            else if (column.Key=="Delete")
            {
                column.CellAppearance.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else if (column.Key=="Age" || column.Key=="LastVisit")
                column.CellAppearance.TextHAlign = HAlign.Center;


        }
        public Clients_gridDecorator(UltraGrid grid):base(grid)
        {
            // The base constructor has finished all decoration by now, so these settings are
            // applied last.
            grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowColSizing = AllowColSizing.Synchronized;
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            // These widths assume the bound data has columns with exactly these keys.
            grid.DisplayLayout.Bands[0].Columns["age"].Width = 50;
            grid.DisplayLayout.Bands[0].Columns["State"].Width = 125;
            grid.DisplayLayout.Bands[0].Columns["City"].Width = 145;
            grid.DisplayLayout.Bands[0].Columns["Email"].Width = 55;
            grid.DisplayLayout.Bands[0].Columns["Last Measurement"].Width = 120;
        }
    }//class
}
