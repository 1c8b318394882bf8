/*
 * Converts between the units a user picks and the values the program works with. Fixed conversions
 * such as millimetre and inch by 25.4, bar to psi and MPa, and per-minute to per-second speeds are
 * static helpers. TextToValue and ValueToText ask UnitSettingXML for the unit currently selected
 * for a UnitType, find the UnitComboxItem with that ValueName in UnitComobxItems.UnitDic, and run
 * its parser or formatter. The ForUser wrappers turn the bool result into a nullable value or the
 * text "error".
 */
using EMParameter;
using System;

namespace PelmeLix
{
    /// <summary>
    /// 单位转换接口
    /// </summary>
    public class UnitComboxTranslation
    {
        public static double mmToInch(double mm) { return mm / 25.4; }
        public static double mToInch(double m) { return m * 1000 / 25.4; }

        public static double InchTomm(double inch) { return inch * 25.4; }
        public static double InchTom(double inch) { return inch * 25.4 / 1000; }

        /// <summary>
        /// Example: 6 m/min becomes 6 * 1000 / 60 = 100 mm/s, and mmPersTomPermin reverses it.
        /// </summary>
        public static double mPerminTommPers(double mPermin) { return mPermin * 1000 / 60; }
        public static double mmPersTomPermin(double mmPers) { return mmPers * 60 / 1000; }

        public static double inchPerminTommPers(double inchPermin) { return InchTomm(inchPermin) / 60; }
        public static double mmPersToinchPermin(double mmPers) { return mmToInch(mmPers) * 60; }

        public static double GTomm(double g) { return g * 10000; }
        public static double mmToG(double mm) { return mm / 10000; }

        /// <summary>
        /// Expresses a power as a percentage of the rated laser power from the auxiliary
        /// configuration, e.g. 500 W with a rating of 2000 gives 25. A rating of zero or less is
        /// logged and yields 0 instead of dividing.
        /// </summary>
        public static double WToPercent(double w)
        {
            int maxLaserPower = Convert.ToInt32(EMParameter.AuxiliaryConfig.AuxiliaryParaConfig.auxiliaryParaConfig.auxiliaryParameter.sRatedLaserPower);
            if (maxLaserPower <= 0)
            {
                EMLoggerOp.EMLogger.LogWarnSystemOperation("最大功率小于等于0,无法写入功率！");
                return 0;
            }
            return (w / maxLaserPower) * 100;
        }

        /// <summary>
        /// Inverse of WToPercent: 25 percent of a 2000 rating gives 500 W.
        /// </summary>
        public static double PercentToW(double percent)
        {
            int maxLaserPower = Convert.ToInt32(EMParameter.AuxiliaryConfig.AuxiliaryParaConfig.auxiliaryParaConfig.auxiliaryParameter.sRatedLaserPower);
            return maxLaserPower * percent / 100;
        }

        /// <summary>
        /// One psi is taken as 0.068945 bar, so 1 bar is about 14.5 psi.
        /// </summary>
        public static double BarToPsi(double bar)
        { return bar / (0.068945); }

        public static double BarToMPa(double bar)
        { return bar * 0.1; }

        public static double PsiToBar(double psi)
        { return psi * 0.068945; }

        public static double MPaToBar(double mpa)
        { return mpa / 0.1; }

        /// <summary>
        /// Returns false and leaves value untouched when the unit configured for type has no item
        /// in that type's list. UnitDic must hold an entry for type.
        /// </summary>
        public static bool TextToValue(UnitType type, string text, ref double value)
        {
            var list = UnitComobxItems.UnitDic[type];
            string unit = UnitSettingXML.GetUnitFromType(type);
            int index = list.FindIndex(v => v.ValueName == unit);
            if (index != -1)
            {
                value = (double)list[index].TextToValue?.Invoke(text);
                return true;
            }
            else
            {
                return false;
            }
        }


        public static double? TextToValueForUser(UnitType type, string text)
        {
            double value = 0;
            if (TextToValue(type, text, ref value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// A negative roundNum means use the item's default RoundNum, and that count is written
        /// back through the ref so the caller learns the precision used.
        /// </summary>
        public static bool ValueToText(UnitType type, double value, bool showUnit, ref string text, ref int roundNum)
        {
            string unit = UnitSettingXML.GetUnitFromType(type);
            int index = UnitComobxItems.UnitDic[type].FindIndex(v => v.ValueName == unit);
            if (index != -1)
            {
                if (roundNum < 0)
                {
                    roundNum = UnitComobxItems.UnitDic[type][index].RoundNum;
                }
                text = UnitComobxItems.UnitDic[type][index].ValueToText?.Invoke(value, roundNum);
                if (showUnit)
                {
                    // The unit label from GetUnitText for the configured unit is appended directly
                    // after the number.
                    text = text + UnitComobxItems.GetUnitText(UnitSettingXML.GetUnitFromType(type), UnitComobxItems.UnitDic[type]);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string ValueToTextForUser(UnitType type, double value, bool showUnit, ref int roundNum)
        {
            string text = "";
            if(ValueToText(type, value, showUnit, ref text, ref roundNum))
            {
                return text;
            }
            else
            {
                return "error";
            }
        }
    }
}
