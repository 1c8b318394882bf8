/*
 * Tests add unit boxes to the base form, enter one as a click would, type keys through its inner
 * text field and check ValueReal, the shown text, the red mark and the static restart flag. For
 * speed, the shown text is value × 60 / 1000 in the default m/min, so 100 shows as 6.
 */
using System.Drawing;
using EMParameter.AuxiliaryConfig;
using System.Windows.Forms;
using PelmeLix;
using Xunit;

public class TextBoxTests : UiTest
{
    [Fact]
    public void TypedTextIsFilteredAndEnterCommitsItInTheShownUnit()
    {
        TextBoxWithUnit box = Add(new TextBoxWithUnit { UseNumberPanel = false, BoxUnitType = UnitType.CutSpeedXYUnit, NeedRestartCoreAfterSet = true });
        box.ValueReal = 100;
        Assert.Equal("6", box.Text);
        UnitBase.RestartCore = false;
        Enter(box);

        // The letter and the second point are dropped, and full-width digits become ASCII ones.
        Type(box, "a１２.3.4５6");
        Assert.Equal("12.3456", box.Text);
        // No select-all here, so the Enter key commits the typed text instead of replacing it.
        string log = NewLog(() => Type(box, "\r", false));

        // 12.3456 × 1000 / 60 = 205.76, which is shown again with two decimals as 12.35; the
        // change marks the box red and sets the restart flag.
        Assert.Equal(12.3456 * 1000 / 60, box.ValueReal, 9);
        Assert.Equal("12.35", box.Text);
        Assert.Equal(Color.Red, box.ForeColor);
        Assert.True(box.IsRedState);
        Assert.True(UnitBase.RestartCore);
        Assert.Contains("输入控件值从100修改为205.76", log);
    }

    [Fact]
    public void KeyFilterConvertsFullWidthAndPlacesPointAndMinusByTheRules()
    {
        TextBoxWithUnit box = Add(new TextBoxWithUnit { UseNumberPanel = false, BoxUnitType = UnitType.DistanceUnit });
        SpinEditWithUnit spin = Add(new SpinEditWithUnit { BoxUnitType = UnitType.DistanceUnit });
        TextBoxWithUnit whole = Add(new TextBoxWithUnit { UseNumberPanel = false, BoxUnitType = UnitType.TimeUnit, IsInteger = true });
        Enter(box);

        // The ideographic full stop becomes a point; both minus signs are refused while the caret
        // is not at the start.
        Type(box, "１。５－-");
        Assert.Equal("1.5", box.Text);
        Inner(box).SelectionStart = 0;
        // At the start, one minus is taken and the second is refused.
        Type(box, "－-", false);
        Assert.Equal("-1.5", box.Text);
        Type(box, "7\b", false);
        Assert.Equal("-1.5", box.Text);

        // The spin box keeps repeated points, while the integer box drops the point.
        Type(spin, "1.2.3");
        Assert.Equal("1.2.3", spin.Text);
        Type(whole, "1.5");
        Assert.Equal("15", whole.Text);
    }

    [Fact]
    public void CommitClampsKeepsSmallChangesBlackAndKeepsTheValueOnBadText()
    {
        TextBoxWithUnit box = Add(new TextBoxWithUnit { UseNumberPanel = false, BoxUnitType = UnitType.TimeUnit, NeedRestartCoreAfterSet = true });
        box.ValueReal = 100;
        box.Max = 500;
        box.DiffShowRed = 1;
        UnitBase.RestartCore = false;
        box.Text = "900";
        // Commits as losing focus does: 900 is clamped to the max of 500 and marked red, yet the
        // restart flag is expected to stay false.
        box.Control_LostFocus(null, null);
        Assert.Equal(500, box.ValueReal);
        Assert.Equal(Color.Red, box.ForeColor);
        Assert.False(UnitBase.RestartCore);

        // After Apply clears the red mark, 499.5 lies 0.5 from 500, below DiffShowRed 1, so it is
        // expected to stay black without a restart.
        box.unitBase.Apply();
        Enter(box);
        Type(box, "499.5\r");
        Assert.Equal(499.5, box.ValueReal);
        Assert.Equal(SystemColors.ControlText, box.ForeColor);
        Type(box, "-\r");
        Assert.Equal(499.5, box.ValueReal);
        Assert.Equal(SystemColors.ControlText, box.ForeColor);
        Assert.False(UnitBase.RestartCore);
        Type(box, "300\r");
        Assert.True(UnitBase.RestartCore);
        Type(box, "-5\r");
        Assert.Equal(0, box.ValueReal);
    }

    [Fact]
    public void AnEmptyFieldKeepsTheOldValueInAnyUnit()
    {
        TextBoxWithUnit box = Add(new TextBoxWithUnit { UseNumberPanel = false, BoxUnitType = UnitType.CutSpeedXYUnit });
        box.ValueReal = 100;
        Enter(box);
        // Backspace empties the field; Enter then keeps 100 and shows it again as 6.
        Type(box, "\b\r");
        Assert.Equal(100, box.ValueReal, 9);
        Assert.Equal("6", box.Text);
    }

    [Fact]
    public void EnteringTheBoxFillsThePadAndItsOkPutsTheValueIntoTheBox()
    {
        TextBoxWithUnit box = Add(new TextBoxWithUnit { BoxUnitType = UnitType.CutSpeedXYUnit });
        box.ValueReal = 100;
        NumberPanel pad = NumberPanel.GlobalNumberPanel;
        Enter(box);
        Raise(pad, "OnActivated");

        Assert.True(pad.Visible);
        Assert.Equal("6", pad.ShowText);
        Assert.Equal("Max:5999999.94", Find<Control>(pad, "lb_infoMaxValue").Text);
        Find<Button>(pad, "bt_2").PerformClick();
        Find<Button>(pad, "bt_4").PerformClick();
        Find<Button>(pad, "bt_OK").PerformClick();

        Assert.False(pad.Visible);
        // 24 m/min × 1000 / 60 = 400, and OK also hides the pad.
        Assert.Equal(400, box.ValueReal, 9);
        Assert.Equal("24", box.Text);
    }

    [Fact]
    public void SpinEditShowsTheUnitsDecimalsAndWholeNumbersInIntegerMode()
    {
        SpinEditWithUnit spin = Add(new SpinEditWithUnit { BoxUnitType = UnitType.TimeUnit });
        UnitSettingXML.unitSettingParameter.TimeUnit = "s";
        // 1500 shows as 1.500 in s, with three decimals, and 2.25 typed reads back as 2250.
        spin.ValueReal = 1500;
        Assert.Equal("1.500", spin.Text);
        Enter(spin);
        Type(spin, "2.25\r");
        Assert.Equal(2250, spin.ValueReal, 9);

        UnitSettingXML.unitSettingParameter.TimeUnit = "ms";
        spin.IsInteger = true;
        // In integer mode 12.6 rounds to 13, both in the text and in Value.
        spin.ValueReal = 12.6;
        Assert.Equal("13", spin.Text);
        Assert.Equal(13m, spin.Value);
    }

    [Fact]
    public void DisablingGreysTheTextUnlessRedAndUsesTheStylesBackColor()
    {
        AuxiliaryParameter style = AuxiliaryParaConfig.auxiliaryParaConfig.auxiliaryParameter;
        Common.useDisabledStyle = true;
        style.bDarkStyle = true;
        // Each box takes the style flags when it is created, so changing them afterwards leaves
        // dark's disabled color as it was.
        TextBoxWithUnit dark = Add(new TextBoxWithUnit());
        style.bDarkStyle = false;
        SpinEditWithUnit light = Add(new SpinEditWithUnit());
        Common.useDisabledStyle = false;
        TextBoxWithUnit plain = Add(new TextBoxWithUnit());

        Assert.Equal(Color.FromArgb(38, 38, 38), dark.Properties.AppearanceDisabled.BackColor);
        Assert.Equal(Color.FromArgb(240, 240, 240), light.Properties.AppearanceDisabled.BackColor);
        Assert.True(plain.Properties.AppearanceDisabled.BackColor.IsEmpty);

        dark.Enabled = false;
        Assert.Equal(Color.FromArgb(120, 120, 120), dark.ForeColor);
        dark.Enabled = true;
        Assert.Equal(SystemColors.ControlText, dark.ForeColor);
        // -1e9 marks the box red, and red outlasts disabling until Apply clears it and the
        // disabled grey shows.
        light.ValueReal = -1e9;
        light.Enabled = false;
        Assert.Equal(Color.Red, light.ForeColor);
        light.unitBase.Apply();
        Assert.Equal(Color.FromArgb(120, 120, 120), light.ForeColor);
    }
}
