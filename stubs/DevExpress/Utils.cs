// Stand-in for the DevExpress WinForms controls (no registry here serves them): the helper
// types of DevExpress.Utils and the skin calls. A skin renderer is not rebuilt; skin names and
// appearance values are only kept.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True }
    public enum FormatType { Numeric }
    public enum HorzAlignment { Far, Center }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Empty in this stub, whereas DevExpress's EnableFormSkins turns on skinned form borders.
        /// </summary>
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Empty here, unlike DevExpress, which registers its bonus skins for SetSkinStyle to use.
        /// </summary>
        public static void Register()
        {
        }
    }
}
