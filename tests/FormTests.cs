/*
 * Checks the form's startup state, its View menu, the on-screen keyboard toggle and the Exit
 * command, each on a new form. Only Exit runs a real message loop, so its click and a fallback
 * close are scheduled on Windows Forms timers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PocketScaleTests {

public class FormTests
{
    [Fact]
    public void Start_FillsTheCombosAndShowsTheImages()
    {
        using (var form = new PocketScale.PocketScale())
        {
            // Each pair names a combo and the private string array it must list in the same order.
            string[][] tables = { new[] { "cmbSrcScale", "asSrcScales" }, new[] { "cmbDestScale", "asDestScales" },
                new[] { "cmbSrcType", "asNames" }, new[] { "cmbSrc1", "asNames" }, new[] { "cmbDest1", "asNames" },
                new[] { "cmbDestType", "asDNames" } };
            foreach (string[] pair in tables)
            {
                ComboBox combo = Private.Get<ComboBox>(form, pair[0]);
                Assert.Equal(Private.Get<string[]>(form, pair[1]), combo.Items.Cast<string>());
                Assert.Equal(0, combo.SelectedIndex);
            }
            Assert.NotNull(Private.Get<PictureBox>(form, "pictureBox1").Image);
            Assert.NotNull(Private.Get<PictureBox>(form, "pictureBox2").Image);
        }
    }

    [Fact]
    public void ViewMenu_SelectsTheTabs()
    {
        using (var form = new PocketScale.PocketScale())
        {
            TabControl tabs = Private.Get<TabControl>(form, "tabMain");
            // menuItem6 selects tab 1, menuItem1 tab 2 and menuItem4 tab 0; each click moves the
            // selection away from the last one.
            Private.Get<MenuItem>(form, "menuItem6").PerformClick();
            Assert.Equal(1, tabs.SelectedIndex);
            Private.Get<MenuItem>(form, "menuItem1").PerformClick();
            Assert.Equal(2, tabs.SelectedIndex);
            Private.Get<MenuItem>(form, "menuItem4").PerformClick();
            Assert.Equal(0, tabs.SelectedIndex);
        }
    }

    [Fact]
    public void TextBoxFocus_ShowsAndHidesTheInputPanel()
    {
        using (var form = new PocketScale.PocketScale())
        {
            var panel = Private.Get<Microsoft.WindowsCE.Forms.InputPanel>(form, "ip");
            foreach (string name in new[] { "txtSrc", "txtSrc1", "txtDest1" })
            {
                TextBox box = Private.Get<TextBox>(form, name);
                // The protected OnGotFocus and OnLostFocus raise the focus events without real
                // window focus, and the one shared InputPanel must switch on and off for each box.
                Private.Call(box, "OnGotFocus", EventArgs.Empty);
                Assert.True(panel.Enabled);
                Private.Call(box, "OnLostFocus", EventArgs.Empty);
                Assert.False(panel.Enabled);
            }
        }
    }

    [Fact]
    public void Exit_EndsTheProgram()
    {
        var form = new PocketScale.PocketScale();
        bool closedByWatchdog = false;
        var click = new Timer { Interval = 200 };
        // Clicks Exit from inside the running loop, 200 ms after it starts.
        click.Tick += (s, e) => { click.Stop(); Private.Get<MenuItem>(form, "menuItem2").PerformClick(); };
        var watchdog = new Timer { Interval = 10000 };
        // If Exit leaves the form open, this closes it after 10 s so Application.Run returns and
        // the flag fails the test instead of hanging.
        watchdog.Tick += (s, e) => { watchdog.Stop(); closedByWatchdog = true; form.Close(); };
        click.Start();
        watchdog.Start();
        Application.Run(form);
        watchdog.Stop();
        Assert.False(closedByWatchdog);
    }
}
}
