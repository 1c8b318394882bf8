/*
 * Drives the one shared NumberPanel. Open fills it with SetValue, shows it and raises OnActivated;
 * buttons are clicked by name and keys are raised as key presses. The constructor points
 * GetInputNum at handedOn, so handedOn records the text that OK or Enter passes on.
 */
using System.Windows.Forms;
using PelmeLix;
using Xunit;

public class NumberPanelTests : UiTest
{
    private readonly NumberPanel pad = NumberPanel.GlobalNumberPanel;
    private string handedOn;

    public NumberPanelTests()
    {
        pad.GetInputNum = text => handedOn = text;
    }

    private void Click(params string[] keys)
    {
        foreach (string key in keys)
        {
            Find<Button>(pad, key).PerformClick();
        }
    }

    private void Open(UnitType type, double min, double max, string text, bool isInteger)
    {
        pad.SetValue(type, min, max, text, -1, isInteger);
        pad.Show();
        Raise(pad, "OnActivated");
    }

    [Fact]
    public void KeysEditTheTextAndOkHandsOnTheClampedText()
    {
        Open(UnitType.CutSpeedXYUnit, 0, 100, "6", false);
        Assert.Equal("Min:0", Find<Control>(pad, "lb_infoMinValue").Text);
        // The max of 100 shows in the default m/min: 100 × 60 / 1000 = 6.
        Assert.Equal("Max:6", Find<Control>(pad, "lb_infoMaxValue").Text);

        Click("bt_1", "bt_2", "bt_Point", "bt_5", "bt_sign");
        Assert.Equal("-12.5", pad.ShowText);
        Click("bt_clear", "bt_7", "bt_OK");
        Assert.Equal("7", handedOn);
        // Full-width digits count as ASCII ones; the result, above the max, is expected to be
        // handed on as 100.
        Press(pad, '１');
        Press(pad, '５');
        Press(pad, '０');
        Press(pad, '\r');
        Assert.Equal("100", handedOn);
        Assert.Equal("100", pad.ShowText);
        Press(pad, '-');
        Press(pad, '\r');
        Assert.Equal("0", handedOn);
    }

    [Fact]
    public void IntegerModeRoundsTheStartTextAndRefusesThePoint()
    {
        // This non-integer open enables the point key, so the integer open must disable it again;
        // that open also rounds 3.6 to 4.
        Open(UnitType.CutSpeedXYUnit, 0, 100, "2.5", false);
        Open(UnitType.TimeUnit, 0, 1000, "3.6", true);
        Assert.Equal("4", pad.ShowText);
        Assert.False(Find<Button>(pad, "bt_Point").Enabled);
        Press(pad, '.');
        Click("bt_2", "bt_OK");
        Assert.Equal("2", handedOn);

        Open(UnitType.CutSpeedXYUnit, 0, 100, "2", false);
        Open(UnitType.TimeUnit, 0, 1000, "2", true);
        Assert.False(Find<Button>(pad, "bt_Point").Enabled);
    }

    [Fact]
    public void TheFirstKeyReplacesTheTextButKeepsItsSign()
    {
        Open(UnitType.TimeUnit, -100, 100, "-3", false);
        // Two sign presses cancel out; the first digit then replaces 3 but keeps the minus.
        Click("bt_sign", "bt_sign", "bt_4");
        Assert.Equal("-4", pad.ShowText);
        Click("bt_0", "bt_Point");
        Assert.False(Find<Button>(pad, "bt_Point").Enabled);
        // A full-width point is refused once the text already has one.
        Press(pad, '。');
        Click("bt_0", "bt_5");
        Assert.Equal("-40.05", pad.ShowText);

        Open(UnitType.TimeUnit, -100, 100, "7", false);
        // A point as the first key puts 0. before the next digit.
        Click("bt_Point", "bt_3");
        Assert.Equal("0.3", pad.ShowText);
        Click("bt_clear", "bt_0", "bt_9");
        Assert.Equal("9", pad.ShowText);

        pad.SetPoint(false);
        pad.SetPoint(true);
        Click("bt_clear", "bt_Point", "bt_5");
        Assert.Equal("0.5", pad.ShowText);
    }
}
