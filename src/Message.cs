/*
 * Thin wrappers that show DevExpress message boxes captioned with _Program.NAZWA_PROGRAMU.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;

namespace TALLEREL
{
    class Message
    {
        public static void Error(Exception error)
        {
            // ToString includes the exception type and stack trace, unlike the string overload,
            // which shows only the given text.
            XtraMessageBox.Show(error.ToString(), _Program.NAZWA_PROGRAMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(string error)
        {
            XtraMessageBox.Show(error, _Program.NAZWA_PROGRAMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string error)
        {
            XtraMessageBox.Show(error, _Program.NAZWA_PROGRAMU, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Show(String text)
        {
            XtraMessageBox.Show(text, _Program.NAZWA_PROGRAMU, MessageBoxButtons.OK);
        }

        public static void Show(int value)
        {
            XtraMessageBox.Show(value.ToString(), _Program.NAZWA_PROGRAMU, MessageBoxButtons.OK);
        }

        public static Boolean Question(String text)
        {
            // Returns true only for Yes; any other result gives false.
            if (XtraMessageBox.Show(text, _Program.NAZWA_PROGRAMU, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
