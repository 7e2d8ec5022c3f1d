/*
 * Enables visual styles, registers the bonus skins and form skinning, and selects the "Office 2010
 * Black" skin before Application.Run, so MainForm is created with that skin on the STA thread.
 */
using System;
using System.Windows.Forms;
using TALLEREL;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace TALLEREL
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            UserLookAndFeel.Default.SetSkinStyle("Office 2010 Black");
            Application.Run(new MainForm());
        }
    }
}
