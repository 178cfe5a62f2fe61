/*
 * Drives the PocketScale form as a user would, choosing combo entries and typing numbers, then
 * reads its result labels to check the arithmetic. Private reaches the form's private controls,
 * Pick chooses one entry by its text and Value chains four picks with a typed number.
 */
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace PocketScaleTests {

public class CalculationTests
{
    static void Pick(object form, string combo, string item)
    {
        ComboBox box = Private.Get<ComboBox>(form, combo);
        // An item not in the list gives IndexOf -1, which clears the selection instead of failing
        // here.
        box.SelectedIndex = box.Items.IndexOf(item);
    }

    static string Value(object form, string number, string srcType, string srcScale, string destType, string destScale)
    {
        Pick(form, "cmbSrcType", srcType);
        Pick(form, "cmbSrcScale", srcScale);
        Pick(form, "cmbDestType", destType);
        Pick(form, "cmbDestScale", destScale);
        // The number is typed last and lDest read at once, so the form must update the label
        // synchronously from these changes.
        Private.Get<TextBox>(form, "txtSrc").Text = number;
        return Private.Get<Label>(form, "lDest").Text;
    }

    [Fact]
    public void Values_ConvertsUnitsAndScales()
    {
        using (var form = new PocketScale.PocketScale())
        {
            // 100 mm at 1/160 becomes 100 × 160 / 87 ≈ 183.908 mm at 1/87, and the percent label
            // shows the same ratio.
            Assert.Equal("183.908045977011", Value(form, "100", "mm", "1/160 N", "mm", "1/87 HO"));
            Assert.Equal("Conversion percent: 183.908045977011%", Private.Get<Label>(form, "lPercent").Text);
            // 1 m is 100 cm, and 100 × 1000 / 87 ≈ 1149.425.
            Assert.Equal("1149.42528735632", Value(form, "1", "m", "1/1000", "cm", "1/87 HO"));
            Assert.Equal("1.609344", Value(form, "1", "mile", "1/87 HO", "km", "1/87 HO"));
        }
    }

    [Fact]
    public void Scale_ComparesTwoLengths()
    {
        using (var form = new PocketScale.PocketScale())
        {
            TextBox src = Private.Get<TextBox>(form, "txtSrc1");
            TextBox dest = Private.Get<TextBox>(form, "txtDest1");
            src.Text = "8700";
            dest.Text = "100";
            // 8700 against 100 gives 1/87, and 100 / 8700 is about 1.149 percent.
            Assert.Equal("Scale: 1/87", Private.Get<Label>(form, "lScale").Text);
            Assert.Equal("Conversion percent: 1.14942528735632%", Private.Get<Label>(form, "lPercent2").Text);
            Pick(form, "cmbSrc1", "m");
            src.Text = "87";
            dest.Text = "1000";
            Assert.Equal("Scale: 1/87", Private.Get<Label>(form, "lScale").Text);
        }
    }

    [Fact]
    public void ScaleEntries_GiveTheNumberAfterTheLastSlash()
    {
        using (var form = new PocketScale.PocketScale())
        {
            // Only the number after the last slash counts: 100 × 44 / 87 ≈ 50.575.
            Assert.Equal("50.5747126436782", Value(form, "100", "mm", "Swe 1/44", "mm", "1/87 HO"));
            TextBox src = Private.Get<TextBox>(form, "txtSrc");
            src.Text = "";
            Private.Get<ComboBox>(form, "cmbSrcScale").Text = "abc";
            src.Text = "100";
            // The box was emptied before the scale became "abc", which holds no number, so the
            // typed 100 is expected to be rejected.
            Assert.Equal("", src.Text);
        }
    }

    [Fact]
    public void SourceKeys_LetDigitsTheDecimalSeparatorAndBackspaceThrough()
    {
        using (var form = new PocketScale.PocketScale())
        {
            TextBox src = Private.Get<TextBox>(form, "txtSrc");
            // The separator comes from the current culture, so the test holds under any locale.
            foreach (char key in new[] { '7', NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0], '\b', 'a' })
            {
                var press = new KeyPressEventArgs(key);
                Private.Call(src, "OnKeyPress", press);
                Assert.Equal(key == 'a', press.Handled);
            }
        }
    }
}
}
