/*
 * Small parsing and UI helpers. A date check reports whether DateTime.Parse accepts a string.
 * Static wrappers show a modal message box owned by a given form, with a fixed caption and icon;
 * OKCancel turns the dialog result into a bool.
 */
using System;

namespace DALVILIN.Class
{
    public class Tools
    {
        public static bool IsDate(string sdate)
        {
            bool result = true;
            try
            {
                // Parse follows the current culture; a null string throws here too, so it also
                // yields false.
                DateTime.Parse(sdate);
            }
            catch
            {
                result = false;
            }
            return result;
        }
    }

    public class myMsgbox
    {
        public myMsgbox()
        {

        }
        public static void Message(System.Windows.Forms.Form f, string msg)
        {
            System.Windows.Forms.MessageBox.Show(
                f,
                msg,
                "Message",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk,
                System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        public static void Warning(System.Windows.Forms.Form f, string msg)
        {
            System.Windows.Forms.MessageBox.Show(
                f,
                msg,
                "Warning",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning,
                System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        public static bool OKCancel(System.Windows.Forms.Form f, string msg)
        {
            // Only the OK button gives true; Cancel or closing the dialog gives false.
            if (System.Windows.Forms.MessageBox.Show(
                f,
                msg,
                "Warning",
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button1
                ) == System.Windows.Forms.DialogResult.OK)
                return true;
            else
                return false;
        }
    }
}
