/*
 * A settings dialog that loads the session's configuration into its controls and writes some
 * choices straight back into Session.Cfg as the user changes them. Load fills the controls through
 * SetCfg and only then sets SdhInit, so the phone-prefix preview is not rebuilt while controls are
 * first being filled. After that, editing the phone format or the phone-initial text rebuilds the
 * preview through SetFilterPhoneInitial. Reset refills the controls from a fresh AppSettings, and
 * the change events it raises update the session too.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmLocantoEsSetting : UIEditForm
    {
        private AppSession Session;

        /// <summary>
        /// Stays false until Load has filled every control, so change events raised during that
        /// first fill skip the preview rebuild.
        /// </summary>
        private bool SdhInit = false;

        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmLocantoEsSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // Gives the tab pages the form's background colour so they match the dialog around
            // them.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registers the form for later language changes before the current strings are
            // applied.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
			// The chosen format is saved at once, even before Load has set SdhInit, because only
			// the preview rebuild is guarded.
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
		}

        private void FrmLocantoEsSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Setting controls from a new AppSettings raises their change events, which copy the
            // default phone format and phone-initial text into Session.Cfg.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Clears the box first, so an empty stored password leaves it blank instead of keeping
            // an earlier value.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which clears the selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("<RSA_PRIVATE_KEY>");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var tl = BaseConfig<TranslationStrings>.Current;
            Text = tl.Options;
            TabOptions.Text = tl.Options;
            TabFilters.Text = tl.Filters;
            LblLogin.Text = tl.Login;
            LblUsername.Text = tl.Username;
			LblPassword.Text = tl.Password;
			LblOptions.Text = tl.Options;
			IsSaveOnlyHasPhone.Text = tl.IsSaveOnlyHasPhone;
			LblInterval.Text = tl.Interval;
			LblIntervalList.Text = tl.GetList;
			LblIntervalNextPage.Text = tl.NextPage;
			LblIntervalDetail.Text = tl.GetDetail;
			LblSecond1.Text = tl.Seconds;
			LblSecond2.Text = tl.Seconds;
			LblSecond3.Text = tl.Seconds;
			LblFilterUrls.Text = tl.FilterBlockedUrls;
			BtnReset.Text = tl.ResetDefault;
		}

        /// <summary>
        /// Saves the phone-initial text to the config and shows a preview of the prefixes it will
        /// match.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string result = "";
            try
            {
                // Assigning Text can raise TextChanged, which may run this method again after
                // Load; that second pass has nothing left to strip.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("㐥", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The part of the format between the two markers becomes the prefix that is
                    // put before every initial.
                    var startWith = PhoneFormat.Text.GetBetween("ઃ", "ʿ");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries, so two separators side by
                        // side still give an entry made of just the prefix and suffix.
                        var phoneInitials = FilterPhoneInitial.Text.Split(new string[] { "숛" }, StringSplitOptions.None);
                        List<string> list = new List<string>();
                        foreach (var item in phoneInitials)
                        {
                            list.Add($"{startWith}{item}ޏޏ");
                        }
                        result = string.Join("깚깖", list);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, result stays empty and the label below still gets set.
                App.Debug("Obsalin debug: " + ex.Message, "뗍뗺뗺뗧뗺");
            }

            // The label is always updated, so after an empty input or an error it shows only the
            // separator and the translated PhoneInitial text.
            FilterPhoneInitialInfo.Text = result + "횐횞" + BaseConfig<TranslationStrings>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
