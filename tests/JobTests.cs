/*
 * Tests the settings window with xUnit by reading its private controls through reflection and
 * checking that edits reach the session's settings. Most tests build a session, show the form so
 * Load fills the controls, change a control and compare texts or session values. Parallel runs are
 * off because the tests share the TranslationStrings instance, the static App.TranslateForms list,
 * Console output and the message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Fixed tail that every phone-initial preview in these tests ends with, just before the
        /// PhoneInitial caption.
        /// </summary>
        private const string PreviewEnd = "횐횞";

        /// <summary>
        /// Reads a private instance field of the form by name and casts it; a misspelled name makes
        /// GetField return null and GetValue throw.
        /// </summary>
        private static T Ctl<T>(FrmLocantoEsSetting form, string name)
        {
            return (T)typeof(FrmLocantoEsSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Showing the form raises Load, which fills the controls from the session before a test
        /// reads them.
        /// </summary>
        private static FrmLocantoEsSetting Open(AppSession session)
        {
            var form = new FrmLocantoEsSetting(session);
            form.Show();
            return form;
        }

        [Fact]
        public void StartOpensSettingsWindowForNewSession()
        {
            FrmLocantoEsSetting shown = null;
            // Application.Run blocks until its window closes, so this timer, ticking on that
            // message loop, closes the window and lets the test go on.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                shown = (FrmLocantoEsSetting)Application.OpenForms[Application.OpenForms.Count - 1];
                shown.Close();
            };
            timer.Start();
            // Runs Main, which builds default settings and a session and stays in Application.Run
            // until the tick closes the window.
            typeof(AppSession).Assembly.EntryPoint.Invoke(null, null);
            Assert.Contains(shown, App.TranslateForms);
            Assert.Equal("5", Ctl<TextBox>(shown, "IntervalDetailMax").Text);
        }

        [Fact]
        public void LoadShowsSessionSettings()
        {
            var cfg = new AppSettings
            {
                Username = "ana", PhoneFormat = "xxx xxx xxx", FilterPhoneInitial = "6", IsSaveOnlyHasPhone = true,
                IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 6,
                IntervalDetailMin = 7, IntervalDetailMax = 8, FilterUrls = "a.example\r\nb.example",
            };
            using (var form = Open(new AppSession("c", "n", cfg)))
            {
                Assert.Equal("ana", Ctl<TextBox>(form, "Username").Text);
                Assert.Equal("", Ctl<TextBox>(form, "Password").Text);
                Assert.Equal("xxx xxx xxx", Ctl<ComboBox>(form, "PhoneFormat").SelectedItem);
                Assert.True(Ctl<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                var intervals = new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
                Assert.Equal(new[] { "2", "3", "4", "6", "7", "8" }, Array.ConvertAll(intervals, n => Ctl<TextBox>(form, n).Text));
                Assert.Equal("a.example\r\nb.example", Ctl<TextBox>(form, "FilterUrls").Text);
                // With initial 6 the preview starts with 6, then format-specific characters, then
                // the fixed tail and the PhoneInitial caption.
                Assert.Equal("6ޏޏ" + PreviewEnd + "Phone initial", Ctl<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void StoredPasswordGoesThroughDecryption()
        {
            // Built without Show, so Load has not run and SetCfg is the only step that fills the
            // controls.
            using (var form = new FrmLocantoEsSetting(new AppSession("c", "n", new AppSettings())))
            {
                Assert.ThrowsAny<Exception>(() => form.SetCfg(new AppSettings { Password = "cGxhaW4=" }));
                Assert.Equal("", Ctl<TextBox>(form, "Password").Text);
            }
        }

        [Fact]
        public void PhoneFormatAndInitialsUpdateSessionAndPreview()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var format = Ctl<ComboBox>(form, "PhoneFormat");
                var initials = Ctl<TextBox>(form, "FilterPhoneInitial");
                var preview = Ctl<Label>(form, "FilterPhoneInitialInfo");
                // Each change handler writes straight into session.Cfg and rebuilds the preview,
                // so the asserts need no save step.
                format.SelectedIndex = 1;
                initials.Text = "6";
                Assert.Equal(format.Items[1], session.Cfg.PhoneFormat);
                Assert.Equal("6", session.Cfg.FilterPhoneInitial);
                Assert.Equal("6ޏޏ" + PreviewEnd + "Phone initial", preview.Text);
                initials.Text = "";
                Assert.Equal("", session.Cfg.FilterPhoneInitial);
                Assert.Equal(PreviewEnd + "Phone initial", preview.Text);
            }
        }

        [Fact]
        public void InitialsDropRemovedCharacterAndSplitOnSeparator()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var format = Ctl<ComboBox>(form, "PhoneFormat");
                // A custom format with prefix digits 34 lets the test see the prefix repeated for
                // each initial group.
                format.Items.Add("ઃ34ʿ xxx");
                format.SelectedIndex = format.Items.Count - 1;
                Ctl<TextBox>(form, "FilterPhoneInitial").Text = "6㐥숛7";
                // Of the four typed characters the second is removed; the third stays and splits
                // the initials into 6 and 7, each shown as 34 plus its digit.
                Assert.Equal("6숛7", session.Cfg.FilterPhoneInitial);
                Assert.Equal("346ޏޏ깚깖347ޏޏ" + PreviewEnd + "Phone initial", Ctl<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void SaveOnlyWithPhoneFollowsBox()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var box = Ctl<CheckBox>(form, "IsSaveOnlyHasPhone");
                box.Checked = true;
                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
                box.Checked = false;
                Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void ResetShowsDefaultsAndSessionFollows()
        {
            var session = new AppSession("c", "n", new AppSettings { Username = "ana", FilterPhoneInitial = "6", IsSaveOnlyHasPhone = true, IntervalListMax = 9 });
            using (var form = Open(session))
            {
                // Reset shows a fresh default AppSettings in the controls, and the session's
                // settings follow, including the cleared check box.
                Ctl<Button>(form, "BtnReset").PerformClick();
                var defaults = new AppSettings();
                Assert.Equal("", Ctl<TextBox>(form, "Username").Text);
                Assert.Equal("5", Ctl<TextBox>(form, "IntervalListMax").Text);
                Assert.False(Ctl<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.False(session.Cfg.IsSaveOnlyHasPhone);
                Assert.Equal(defaults.FilterPhoneInitial, session.Cfg.FilterPhoneInitial);
                Assert.Equal(defaults.FilterUrls, Ctl<TextBox>(form, "FilterUrls").Text);
            }
        }

        [Fact]
        public void TextsComeFromTranslationStrings()
        {
            var tl = BaseConfig<TranslationStrings>.Current;
            using (var form = new FrmLocantoEsSetting(new AppSession("c", "n", new AppSettings())))
            {
                // Constructing the form is enough to put it in App.TranslateForms; no Show is
                // needed.
                Assert.Contains(form, App.TranslateForms);
                Assert.Equal(tl.Options, form.Text);
                Assert.Equal(tl.Filters, Ctl<TabPage>(form, "TabFilters").Text);
                string before = tl.ResetDefault;
                tl.ResetDefault = "Zurücksetzen";
                form.TranslateForm();
                // The shared value is restored before asserting, so later tests see the original
                // caption even if an assert fails.
                tl.ResetDefault = before;
                Assert.Equal("Zurücksetzen", Ctl<Button>(form, "BtnReset").Text);
                Assert.Equal(tl.Seconds, Ctl<Label>(form, "LblSecond3").Text);
                Assert.NotEqual(Ctl<Label>(form, "LblIntervalDetail").Text, Ctl<Label>(form, "LblIntervalList").Text);
            }
        }

        [Fact]
        public void RunStateDefaultsAndSetData()
        {
            // Null settings are accepted here; the run state still starts with empty results and
            // targets and with Page and ScrollKe at 1.
            var session = new AppSession("c", "n", null);
            Assert.Empty(session.Results);
            Assert.Empty(session.Targets);
            Assert.Equal(1, session.Page);
            Assert.Equal(1, session.ScrollKe);
            var results = new List<Lead> { new Lead() };
            var before = session.LastUpdate;
            // SetData keeps the given list itself rather than a copy, stores the null second
            // argument as Logs, and moves LastUpdate forward or keeps it.
            session.SetData(results, null);
            Assert.Same(results, session.Results);
            Assert.Null(session.Logs);
            Assert.True(session.LastUpdate >= before);
        }

        [Fact]
        public void PreviewErrorIsLoggedAndWindowGoesOn()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var output = new StringWriter();
                var console = Console.Out;
                // Console output goes to a StringWriter so App.Debug's line can be read, and it is
                // restored before any assert.
                Console.SetOut(output);
                session.Cfg = null;
                Ctl<TextBox>(form, "FilterPhoneInitial").Text = "6";
                Console.SetOut(console);
                // App.Debug writes category, colon, then message, so the line opens with the
                // category text and the message starts with Obsalin debug.
                Assert.StartsWith("뗍뗺뗺뗧뗺: Obsalin debug: ", output.ToString());
                Assert.Equal(PreviewEnd + "Phone initial", Ctl<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }
    }
}
