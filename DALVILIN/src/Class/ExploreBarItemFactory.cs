/*
 * Creates explorer-bar items with shared small-size styling. Normal items get a light blue
 * background at 8 points, the active item solid gold with navy text, and hot tracking a vertical
 * gold-to-lemon-chiffon gradient.
 */
using System;
using Infragistics.Win.UltraWinExplorerBar;
using System.Drawing;

namespace DALVILIN.Class
{
    public class ExploreBarItemFactory
    {
        public ExploreBarItemFactory()
        {
        }

        /// <summary>
        /// Each call builds a new item and a new hot-track Appearance, so changing one item's
        /// appearance does not touch the others.
        /// </summary>
        public static UltraExplorerBarItem Build(String ItemText)
        {
            UltraExplorerBarItem objitem = new UltraExplorerBarItem();
            objitem.Settings.AppearancesSmall.Appearance.BackColor = Color.FromArgb(210, 230, 255);
            objitem.Settings.AppearancesSmall.Appearance.FontData.SizeInPoints = 8;

            objitem.Settings.AppearancesSmall.ActiveAppearance.BackColor = Color.Gold;
            objitem.Settings.AppearancesSmall.ActiveAppearance.BackColor2 = Color.Gold;
            // With no gradient style, the active background shows as plain gold even though
            // BackColor2 is set.
            objitem.Settings.AppearancesSmall.ActiveAppearance.BackGradientStyle = 
                Infragistics.Win.GradientStyle.None;
            objitem.Settings.AppearancesSmall.ActiveAppearance.ForeColor = Color.Navy;

            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = Color.Gold;
            appearance.BackColor2 = Color.LemonChiffon;
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            objitem.Settings.AppearancesSmall.HotTrackAppearance = appearance;

            objitem.Text = ItemText;
            return objitem;
        }
    }
}
