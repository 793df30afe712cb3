// Stand-in for the SunnyUI control library (Sunny.UI), which the package registry does not serve:
// each control is the plain WinForms control of its kind, and BaseConfig keeps one shared instance.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current
        {
            get { return current ?? (current = new TConfig()); }
        }
    }
}
