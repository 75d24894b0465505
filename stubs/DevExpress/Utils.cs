// Stand-in for parts of the DevExpress UI library: the enums and small appearance/format holders of
// DevExpress.Utils, DevExpress.Data and DevExpress.LookAndFeel that the designers set.
// Appearance-only values are just held; HAlignment is applied by the grid stand-in.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Font and text options of an editor, a grid cell or a grid header.</summary>
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>Display or edit format of an editor.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin choice of an editor; the stand-in draws plain WinForms controls.</summary>
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}
