using System.Drawing;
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

        Type(box, "a１２.3.4５6");
        Assert.Equal("12.3456", box.Text);
        string log = NewLog(() => Type(box, "\r", false));

        Assert.Equal(12.3456 * 1000 / 60, box.ValueReal, 9);
        Assert.Equal("12.35", box.Text);
        Assert.Equal(Color.Red, box.ForeColor);
        Assert.True(box.IsRedState);
        Assert.True(UnitBase.RestartCore);
        Assert.Contains("输入控件值从100修改为205.76", log);
    }
}
