using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmLocantoEsSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl(); TabOptions = new TabPage(); TabFilters = new TabPage();
            FilterUrls = new UITextBox(); LblFilterUrls = new UILabel(); BtnReset = new UISymbolButton();
            LblLogin = new UILabel(); LblUsername = new UILabel(); Username = new UITextBox();
            LblPassword = new UILabel(); Password = new UITextBox(); LblOptions = new UILabel();
            IsSaveOnlyHasPhone = new UICheckBox(); LblPhoneFormat = new UILabel(); PhoneFormat = new UIComboBox();
            LblFilterPhoneInitial = new UILabel(); FilterPhoneInitial = new UITextBox(); FilterPhoneInitialInfo = new UILabel();
            LblInterval = new UILabel();
            LblIntervalList = new UILabel(); IntervalListMin = new UITextBox(); uiLabel11 = new UILabel(); IntervalListMax = new UITextBox(); LblSecond1 = new UILabel();
            LblIntervalNextPage = new UILabel(); IntervalNextPageMin = new UITextBox(); uiLabel7 = new UILabel(); IntervalNextPageMax = new UITextBox(); LblSecond2 = new UILabel();
            LblIntervalDetail = new UILabel(); IntervalDetailMin = new UITextBox(); uiLabel1 = new UILabel(); IntervalDetailMax = new UITextBox(); LblSecond3 = new UILabel();
            SuspendLayout();

            void Place(Control parent, Control control, int x, int y, int width)
            {
                control.Location = new Point(x, y);
                control.Size = new Size(width, 23);
                parent.Controls.Add(control);
            }

            Place(TabOptions, LblLogin, 10, 10, 300);
            Place(TabOptions, LblUsername, 10, 40, 120); Place(TabOptions, Username, 135, 38, 250);
            Place(TabOptions, LblPassword, 10, 70, 120); Place(TabOptions, Password, 135, 68, 250);
            Password.UseSystemPasswordChar = true;
            Place(TabOptions, LblOptions, 10, 105, 300);
            Place(TabOptions, IsSaveOnlyHasPhone, 10, 130, 375);
            Place(TabOptions, LblPhoneFormat, 10, 160, 120); Place(TabOptions, PhoneFormat, 135, 158, 250);
            LblPhoneFormat.Text = "Phone format";
            PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            PhoneFormat.Items.AddRange(new object[] { "+34 xxx xxx xxx", "xxx xxx xxx", "xxx xx xx xx" });
            Place(TabOptions, LblFilterPhoneInitial, 10, 190, 120); Place(TabOptions, FilterPhoneInitial, 135, 188, 250);
            LblFilterPhoneInitial.Text = "Phone initials";
            Place(TabOptions, FilterPhoneInitialInfo, 10, 215, 480);
            Place(TabOptions, LblInterval, 10, 245, 300);
            var rows = new[]
            {
                new Control[] { LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1 },
                new Control[] { LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2 },
                new Control[] { LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3 },
            };
            for (int i = 0; i < rows.Length; i++)
            {
                int y = 275 + 30 * i;
                Place(TabOptions, rows[i][0], 10, y, 120); Place(TabOptions, rows[i][1], 135, y - 2, 50);
                Place(TabOptions, rows[i][2], 190, y, 20); Place(TabOptions, rows[i][3], 215, y - 2, 50);
                Place(TabOptions, rows[i][4], 275, y, 100);
                rows[i][2].Text = "-";
            }

            Place(TabFilters, LblFilterUrls, 10, 10, 300);
            Place(TabFilters, FilterUrls, 10, 38, 480);
            FilterUrls.Multiline = true;
            FilterUrls.ScrollBars = ScrollBars.Vertical;
            FilterUrls.Height = 320;

            Tab1.Location = new Point(10, 10);
            Tab1.Size = new Size(520, 400);
            Tab1.TabPages.Add(TabOptions);
            Tab1.TabPages.Add(TabFilters);
            Place(this, BtnReset, 10, 420, 160);

            ClientSize = new Size(540, 455);
            Controls.Add(Tab1);
            Load += FrmLocantoEsSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            ResumeLayout(false);
        }
    }
}
