/*
 * Tests the unit layer through static state shared by all boxes. The base constructor gives each
 * test fresh unit settings; shared limits, rated power and the settings path are restored in
 * finally blocks or in Dispose. Several tests assign a unit setting and check that live boxes
 * re-render, or convert values both ways for one unit family.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EMParameter.AuxiliaryConfig;
using EMParameter.ManagerNcAxisConfig;
using EMTranslation;
using PelmeLix;
using Xunit;

public class UnitTests : UiTest
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own random folder under the temp
    /// path.
    /// </summary>
    private readonly string settingsFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// Read before any test changes the static path, so Dispose can put it back.
    /// </summary>
    private readonly string defaultSettingsPath = UnitSettingXML.unitSettingPrameterFilePath;

    public override void Dispose()
    {
        base.Dispose();
        UnitSettingXML.unitSettingPrameterFilePath = defaultSettingsPath;
        if (Directory.Exists(settingsFolder))
        {
            Directory.Delete(settingsFolder, true);
        }
    }

    [Fact]
    public void SwitchingAUnitReRendersEveryBoxOfItsTypesAndReadsTypedTextInIt()
    {
        TextBoxWithUnit speed = Add(new TextBoxWithUnit { UseNumberPanel = false, BoxUnitType = UnitType.CutSpeedXYUnit });
        SpinEditWithUnit zSpeed = Add(new SpinEditWithUnit { BoxUnitType = UnitType.CutSpeedForZUnit });
        TextBoxWithUnit height = Add(new TextBoxWithUnit { BoxUnitType = UnitType.CutHeightUnit });
        speed.ValueReal = 100;
        zSpeed.ValueReal = 50;
        height.ValueReal = 25.4;

        // Assigning the settings alone re-renders the boxes: 100 shows as 100 in mm/s, the Z speed
        // box follows SpeedUnit with two decimals, and 25.4 shows as 1 in Inch.
        UnitSettingXML.unitSettingParameter.SpeedUnit = "mm/s";
        UnitSettingXML.unitSettingParameter.HeightDistUnit = "Inch";
        Assert.Equal("100", speed.Text);
        Assert.Equal("50.00", zSpeed.Text);
        Assert.Equal("1", height.Text);

        string log = null;
        // An unknown unit name is expected to open two Error boxes, which ClosingMessageBoxes
        // closes, and to log the speed unit error.
        Assert.Equal(new[] { "Error", "Error" }, ClosingMessageBoxes(() => log = NewLog(() => UnitSettingXML.unitSettingParameter.SpeedUnit = "km/h")));
        Assert.Contains("速度单位出错！！！", log);
        Assert.Equal("0.001", speed.Text);

        UnitSettingXML.unitSettingParameter.SpeedUnit = "Inch/s";
        Enter(speed);
        // Typed text is read in the current unit: 2 Inch/s × 25.4 = 50.8.
        Type(speed, "2\r");
        Assert.Equal(50.8, speed.ValueReal, 9);
    }

    [Fact]
    public void SavedUnitsAreReadBackAndAMissingOrBadFileGivesTheDefaults()
    {
        // The folder does not exist yet, so saving must create it.
        UnitSettingXML.unitSettingPrameterFilePath = Path.Combine(settingsFolder, "MachineConfigParamters", "UnitSettingPrameter.xml");
        UnitSettingXML.unitSettingParameter.SpeedUnit = "Inch/s";
        UnitSettingXML.unitSettingParameter.AirPressureUnit = "PSI";
        UnitSettingXML.SaveFile();
        UnitSettingXML.unitSettingParameter = null;
        UnitSettingXML.InitUnitSettingXML();
        Assert.Equal("Inch/s", UnitSettingXML.unitSettingParameter.SpeedUnit);
        Assert.Equal("PSI", UnitSettingXML.unitSettingParameter.AirPressureUnit);

        // A lone open root tag is unreadable XML; reading it is expected to log and fall back to
        // the defaults.
        File.WriteAllText(UnitSettingXML.unitSettingPrameterFilePath, "<UnitSettingParamter>");
        Assert.NotEqual("", NewLog(UnitSettingXML.InitUnitSettingXML));
        Assert.Equal("m/min", UnitSettingXML.unitSettingParameter.SpeedUnit);

        File.Delete(UnitSettingXML.unitSettingPrameterFilePath);
        UnitSettingXML.unitSettingParameter.SpeedUnit = "Inch/s";
        UnitSettingXML.InitUnitSettingXML();
        Assert.Equal("m/min", UnitSettingXML.unitSettingParameter.SpeedUnit);
    }

    [Fact]
    public void ASaveThatFailsShowsAndLogsTheError()
    {
        // The path names an existing folder, so the file cannot be written; one Error box and a
        // log line with "==>" and the path are expected.
        UnitSettingXML.unitSettingPrameterFilePath = settingsFolder;
        Directory.CreateDirectory(settingsFolder);
        string log = null;
        Assert.Equal(new[] { "Error" }, ClosingMessageBoxes(() => log = NewLog(UnitSettingXML.SaveFile)));
        Assert.Contains("==>" + settingsFolder, log);
    }

    [Fact]
    public void AWholeFormIsAppliedMarkedAndDisposedAtOnce()
    {
        // The spin box sits inside a panel, so the form-wide helpers must walk nested controls.
        Panel panel = Add(new Panel());
        TextBoxWithUnit outer = Add(new TextBoxWithUnit { BoxUnitType = UnitType.DistanceUnit });
        SpinEditWithUnit inner = new SpinEditWithUnit { BoxUnitType = UnitType.DistanceUnit };
        panel.Controls.Add(inner);
        outer.ValueReal = -1;
        inner.ValueReal = -1;
        Assert.True(outer.IsRedState && inner.IsRedState);

        UnitBase.ApplyAllUnitControl(Form);
        Assert.False(outer.IsRedState || inner.IsRedState);
        Assert.Equal(SystemColors.ControlText, inner.ForeColor);

        inner.ValueReal = 7;
        outer.ValueReal = -1;
        // Expected result: inner records 7 as its pre-value and turns black, while outer stays
        // red.
        UnitBase.SetPreValueForAllUnitControl(Form);
        Assert.Equal(7, inner.unitBase.PreValue);
        Assert.Equal(SystemColors.ControlText, inner.ForeColor);
        Assert.Equal(Color.Red, outer.ForeColor);

        outer.ValueReal = 7;
        // Disposed boxes no longer follow unit changes, so both keep their texts.
        UnitBase.DisposeAllUnitControl(Form);
        UnitSettingXML.unitSettingParameter.HeightDistUnit = "Inch";
        Assert.Equal("7", outer.Text);
        Assert.Equal("7.00", inner.Text);
    }

    [Fact]
    public void StaticLimitTypesShareTheirLimitsAndOtherTypesKeepThemPerBox()
    {
        TextBoxWithUnit a = Add(new TextBoxWithUnit { BoxUnitType = UnitType.FocusPosUnit });
        SpinEditWithUnit b = Add(new SpinEditWithUnit { BoxUnitType = UnitType.FocusPosUnit });
        TextBoxWithUnit c = Add(new TextBoxWithUnit { BoxUnitType = UnitType.TimeUnit });
        TextBoxWithUnit d = Add(new TextBoxWithUnit { BoxUnitType = UnitType.TimeUnit });
        try
        {
            // FocusPosUnit limits are shared: b's SetMax widens a's range to 20, and the later
            // a.Max = 5 is expected to leave it at 20.
            a.SetMinMax(-10, 10);
            b.SetMax(20);
            a.Max = 5;
            Assert.Equal("[-10,20]mm", b.ToMinMaxString());
            Assert.Equal(20, a.Max);

            c.SetMinMax(1, 2);
            d.SetMin(3);
            d.Max = 4;
            Assert.Equal("[1,2]ms", c.ToMinMaxString());
            // TimeUnit limits are kept per box, and Max can be assigned directly.
            Assert.Equal("[3,4]ms", d.ToMinMaxString());
        }
        finally
        {
            // Resets the shared range to -60..60 so later tests do not see this test's limits.
            a.SetMinMax(-60, 60);
        }

        TextBoxWithUnit cutHeight = Add(new TextBoxWithUnit { BoxUnitType = UnitType.CutHeightUnit });
        Assert.Equal(NcAxisConfigPara.axisZ.sAxisPosSoftLimit - NcAxisConfigPara.axisZ.sAxisNegSoftLimit, cutHeight.Max);
    }

    [Theory]
    [InlineData(UnitType.SeepdNotStaticLimitUnit, "Inch/min", 25.4, "60")]
    [InlineData(UnitType.PiercingHeightUnit, "Inch", 2.54, "0.1")]
    [InlineData(UnitType.TimeUnit, "s", 1500, "1.5")]
    [InlineData(UnitType.AccForZUnit, "G", 25000, "2.5")]
    [InlineData(UnitType.AirPressureUnit, "MPa", 15, "1.5")]
    [InlineData(UnitType.AirPressureUnit, "PSI", 0.68945, "10")]
    [InlineData(UnitType.LaserPowerUnit, "Percent", 750, "25")]
    public void EachUnitFamilyConvertsBothWays(UnitType type, string unit, double value, string text)
    {
        UnitSettingXML.unitSettingParameter.SpeedUnit = UnitSettingXML.unitSettingParameter.HeightDistUnit = unit;
        UnitSettingXML.unitSettingParameter.TimeUnit = UnitSettingXML.unitSettingParameter.ACCUnit = unit;
        UnitSettingXML.unitSettingParameter.AirPressureUnit = UnitSettingXML.unitSettingParameter.LaserPowerUnit = unit;
        int roundNum = -1;
        // For example, 25.4 gives 60 Inch/min, 1500 ms gives 1.5 s, and 750 W is 25 % of the rated
        // 3000 W; each text must convert back to the value within nine decimals.
        Assert.Equal(text, UnitComboxTranslation.ValueToTextForUser(type, value, false, ref roundNum));
        Assert.Equal(value, UnitComboxTranslation.TextToValueForUser(type, text).Value, 9);
    }

    [Fact]
    public void ARatedPowerNotAboveZeroGivesZeroAndALogLine()
    {
        AuxiliaryParameter parameter = AuxiliaryParaConfig.auxiliaryParaConfig.auxiliaryParameter;
        double rated = parameter.sRatedLaserPower;
        parameter.sRatedLaserPower = 0;
        try
        {
            int roundNum = -1;
            // With rated power 0, even 500 renders as 0.00W and logs the rated power error; in
            // Percent it renders as 0%.
            string log = NewLog(() => Assert.Equal("0.00W", UnitComboxTranslation.ValueToTextForUser(UnitType.LaserPowerUnit, 500, true, ref roundNum)));
            UnitSettingXML.unitSettingParameter.LaserPowerUnit = "Percent";
            log += NewLog(() => Assert.Equal("0%", UnitComboxTranslation.ValueToTextForUser(UnitType.LaserPowerUnit, 500, true, ref roundNum)));
            // The number of pieces after Split, minus one, counts the message's occurrences: one
            // per call.
            Assert.Equal(2, log.Split(new[] { "最大功率小于等于0,无法写入功率！" }, StringSplitOptions.None).Length - 1);
        }
        finally
        {
            parameter.sRatedLaserPower = rated;
        }
    }

    [Fact]
    public void UnitNamesAndThePadsRangeFollowTheLanguage()
    {
        NumberPanel pad = NumberPanel.GlobalNumberPanel;
        pad.SetValue(UnitType.TimeUnit, 0, 50, "1", -1, false);
        Assert.Equal("Min:0", Find<Control>(pad, "lb_infoMinValue").Text);
        Assert.Equal("m/min", UnitComobxItems.GetUnitText("m/min", UnitComobxItems.CutSpeedXYUnitList));
        Assert.Equal("Inch", LM.Inst.GTT("FormMain.Inch"));

        // IsChineseLang reads the thread's UI culture on each call, so switching it here is
        // enough; the base constructor sets en-US again for the next test.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
        pad.SetValue(UnitType.TimeUnit, 0, 50, "1", -1, false);
        Assert.Equal("最大值:50", Find<Control>(pad, "lb_infoMaxValue").Text);
        Assert.Equal("米/分", UnitComobxItems.GetUnitText("m/min", UnitComobxItems.CutSpeedXYUnitList));
        Assert.Equal("单位出错!", UnitComobxItems.GetUnitText("km/h", UnitComobxItems.CutSpeedXYUnitList));
    }

    [Fact]
    public void NumbersAreTakenFromTheStartOfTheTextAndNothingRendersBeforeTheSettings()
    {
        // GetNumber keeps the leading number and drops the rest; with no leading number it returns
        // the fallback 7.
        Assert.Equal("-12.5", UnitSettingXML.GetNumber("-12.5mm", "7"));
        Assert.Equal("7", UnitSettingXML.GetNumber("mm", "7"));
        TextBoxWithUnit box = Add(new TextBoxWithUnit());
        // With no settings loaded, ValueToText gives null and the box text is expected to be
        // empty.
        UnitSettingXML.unitSettingParameter = null;
        Assert.Null(box.unitBase.ValueToText(5));
        Assert.Equal("", box.Text);
    }
}
