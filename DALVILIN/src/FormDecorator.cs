/*
 * Walks a form's control tree recursively and gives every GroupBox found a bold 9-point Verdana
 * font and navy text. The font is created on first use and one instance is shared by all group
 * boxes. Only controls already on the form when Decorate is called are affected.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DALVILIN
{
    // This class manages an appearance setting for all forms of the project.
    public class FormDecorator
    {
        private static Font _tabFont;
        private static Font _groupboxFont;

        public static void Decorate (Form f)
        {
            foreach (Control item in f.Controls)
			{
                DecorateControl(item);
            }
        }

        private static void DecorateControl(Control ctl)
        {
            // An exact type comparison, so controls derived from GroupBox are left unchanged.
            if (ctl.GetType() == typeof(GroupBox))
            {
                ctl.Font = GroupboxFont();
                ctl.ForeColor = Color.Navy;
            }

            // Recursion reaches into every container, group boxes included, so nested group boxes
            // are styled too.
            foreach (Control item in ctl.Controls)
            {
                DecorateControl(item);
            }
        }

        private static Font TabFont()
        {
            if (_tabFont == null)
            {
                _tabFont = new Font("Verdana", 9, FontStyle.Bold, GraphicsUnit.Point);
            }
            return _tabFont;
        }

        private static Font GroupboxFont()
        {
            if (_groupboxFont == null )
            {
                _groupboxFont = new Font("Verdana", 9, FontStyle.Bold, GraphicsUnit.Point);
            }
            return _groupboxFont;
        }
    }
}
