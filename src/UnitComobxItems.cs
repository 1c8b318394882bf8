using EMParameter;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelmeLix
{
    /// <summary>
    /// Holds only static state, so every form in the process shares the same lists, items and
    /// limits.
    /// </summary>
    public class UnitComobxItems
    {
        /// <summary>
        /// Maps each UnitType to one of the lists below; AddUnitDic fills it. A key that is never
        /// added makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<UnitType, List<UnitComboxItem>> UnitDic = new Dictionary<UnitType, List<UnitComboxItem>>();
        
        /// <summary>
        /// These lists are public and mutable, and many of them hold the very same item instances.
        /// Changing an item's RoundNum or delegates through one list therefore changes it in every
        /// list that holds it.
        /// </summary>
        public static List<UnitComboxItem> NormalUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> GrooveRangUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> SpotSizeUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> LimitUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> DutyUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> FrequencyUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> LaserPowerUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> CutSpeedXYUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> CutSpeedForXUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> CutSpeedForYUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> CutSpeedForZUnitList = new List<UnitComboxItem>();
        /// <summary>
        /// Gets the same four speed items as the cut speed lists; only its UnitDefaValueDic entry
        /// differs, because it leaves IsStaticLimit unset.
        /// </summary>
        public static List<UnitComboxItem> SeepdNotStaticLimitUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> TimeUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> CutHeightUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> DistanceUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> FocusPosUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> PiercingHeightUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> PositionForXUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> PositionForYUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> PositionForZUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> PositionForFUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> AccXYUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> AccForXUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> AccForYUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> AccForZUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> AccNotStaticlimitUnitList = new List<UnitComboxItem>();
        public static List<UnitComboxItem> AirPressureUnitList = new List<UnitComboxItem>();

        /// <summary>
        /// Holds Min/Max, DiffShowRed, IsStaticLimit and the two error callbacks per UnitType.
        /// Entries that do not set a callback keep the value UnitComboxDefaultValues gives it.
        /// </summary>
        public static Dictionary<UnitType, UnitComboxDefaultValues> UnitDefaValueDic = new Dictionary<UnitType, UnitComboxDefaultValues>();

        /// <summary>
        /// Runs once, on first use of the class. If anything in it throws, such as a repeated
        /// dictionary key or a failed config read, every later use of the class fails with
        /// TypeInitializationException.
        /// </summary>
        static UnitComobxItems()
        {
            //在static构造函数中进行初始化
            AddUnitDic();
            // Runs after AddUnitDic, but neither method reads what the other builds, so their
            // order does not matter.
            AddUnitDefaValueDic();
        }

        /// <summary>
        /// Creates one item per unit and adds it to each list that offers that unit. It then
        /// registers every list under its UnitType; Dictionary.Add throws on a repeated key.
        /// </summary>
        private static void AddUnitDic()
        {
            #region 基本参数
            UnitComboxItem normalItem = new UnitComboxItem
            {
                ValueName = "",
                CNNameFull = "",
                CNName = "",
                ENName = "",
                RoundNum = 2,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };
            // This one instance serves four lists (normal, groove range, spot size, limit).
            NormalUnitList.Add(normalItem);//普通的item
            GrooveRangUnitList.Add(normalItem);//坡口范围单位
            SpotSizeUnitList.Add(normalItem);
            LimitUnitList.Add(normalItem);

            UnitComboxItem percentItem = new UnitComboxItem
            {
                ValueName = "%",
                CNNameFull = "%",
                CNName = "%",
                ENName = "%",
                RoundNum = 2,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };
            // Used only for duty; the stored value is the percent number itself, with no
            // conversion.
            DutyUnitList.Add(percentItem);//占空比单位

            // RoundNum 0 shows whole hertz. Math.Round rounds midpoints to even by default, so 2.5
            // shows as "2" and 3.5 as "4".
            UnitComboxItem hzItem = new UnitComboxItem
            {
                ValueName = "Hz",
                CNNameFull = "赫兹(Hz)",
                CNName = "赫兹",
                ENName = "Hz",
                RoundNum = 0,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };
             FrequencyUnitList.Add(hzItem);//赫兹单位


            #endregion

            #region 联合单位
            // Stored power is in W, since TextToValue is the identity. Only ValueToText checks the
            // rated power; text typed in W is parsed without that check.
            UnitComboxItem wItem = new UnitComboxItem
            {
                ValueName = "W",
                CNNameFull = "瓦(W)",
                CNName = "瓦",
                ENName = "W",
                RoundNum = 2,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) =>
                {
                    // Reads the rated power from the auxiliary config on every call rather than
                    // once, so a changed rating affects the next display at once.
                    int laserPower = Convert.ToInt32(EMParameter.AuxiliaryConfig.AuxiliaryParaConfig.auxiliaryParaConfig.auxiliaryParameter.sRatedLaserPower);
                    // With a zero or negative rating, any stored power shows as "0.00" and a
                    // warning is logged.
                    if (laserPower <= 0)
                    {
                        EMLoggerOp.EMLogger.LogWarnSystemOperation("最大功率小于等于0,无法写入功率！");
                        // This text has two fixed decimals whatever RoundNum says.
                        return "0.00";
                    }
                    return Math.Round(value, roundNum).ToString();
                },
            };
            // ValueName "Percent" differs from its display names "%". GetUnitText matches on
            // ValueName, so a lookup in this list with "%" finds nothing. The stored value stays
            // in W: typed percent goes through PercentToW, and display goes through WToPercent.
            UnitComboxItem percentPowerItem = new UnitComboxItem
            {
                ValueName = "Percent",
                CNNameFull = "百分比(%)",
                CNName = "%",
                ENName = "%",
                RoundNum = 2,
                TextToValue = (text) => UnitComboxTranslation.PercentToW(Convert.ToDouble(text)),
                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.WToPercent(value), roundNum).ToString(),
            };
            LaserPowerUnitList.Add(wItem);
            LaserPowerUnitList.Add(percentPowerItem);
            #endregion

            #region 切割速度单位
            // The stored speed is in mm/s, because mmPerSecItem is the identity. Text in m/min
            // goes through mPerminTommPers and back through mmPersTomPermin; as units, 6 m/min
            // equals 100 mm/s.
            UnitComboxItem mPerMinItem = new UnitComboxItem
            {
                ValueName = "m/min",
                CNNameFull = "米/分",
                CNName = "米/分",
                ENName = "m/min",
                RoundNum = 2,
                TextToValue = (text) => UnitComboxTranslation.mPerminTommPers(Convert.ToDouble(text)),
                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.mmPersTomPermin(value), roundNum).ToString(),
            };

            UnitComboxItem mmPerSecItem = new UnitComboxItem
            {
                ValueName = "mm/s",
                CNNameFull = "毫米/秒",
                CNName = "毫米/秒",
                ENName = "mm/s",
                RoundNum = 2,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };

            // Converts both ways through the inch-per-minute helpers, with two decimals.
            UnitComboxItem inchPerMinItem = new UnitComboxItem
            {
                ValueName = "Inch/min",
                CNNameFull = "英寸/分",
                CNName = "英寸/分",
                ENName = "Inch/min",
                RoundNum = 2,
                TextToValue = (text) => UnitComboxTranslation.inchPerminTommPers(Convert.ToDouble(text)),
                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.mmPersToinchPermin(value), roundNum).ToString(),
            };

            // Reuses the length helpers InchTomm/mmToInch. Both sides are per second, so
            // converting inch/s to mm/s takes the same factor as inch to mm.
            UnitComboxItem inchPerSecItem = new UnitComboxItem
            {
                ValueName = "Inch/s",
                CNNameFull = "英寸/秒",
                CNName = "英寸/秒",
                ENName = "Inch/s",
                RoundNum = 2,
                TextToValue = (text) => UnitComboxTranslation.InchTomm(Convert.ToDouble(text)),

                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.mmToInch(value), roundNum).ToString(),
            };


            // The same four instances, in the same order, go into all five speed lists below.
            CutSpeedXYUnitList.Add(mPerMinItem);
            CutSpeedXYUnitList.Add(mmPerSecItem);
            CutSpeedXYUnitList.Add(inchPerMinItem);
            CutSpeedXYUnitList.Add(inchPerSecItem);


            CutSpeedForXUnitList.Add(mPerMinItem);
            CutSpeedForXUnitList.Add(mmPerSecItem);
            CutSpeedForXUnitList.Add(inchPerMinItem);
            CutSpeedForXUnitList.Add(inchPerSecItem);

            CutSpeedForYUnitList.Add(mPerMinItem);
            CutSpeedForYUnitList.Add(mmPerSecItem);
            CutSpeedForYUnitList.Add(inchPerMinItem);
            CutSpeedForYUnitList.Add(inchPerSecItem);

            CutSpeedForZUnitList.Add(mPerMinItem);
            CutSpeedForZUnitList.Add(mmPerSecItem);
            CutSpeedForZUnitList.Add(inchPerMinItem);
            CutSpeedForZUnitList.Add(inchPerSecItem);

            SeepdNotStaticLimitUnitList.Add(mPerMinItem);
            SeepdNotStaticLimitUnitList.Add(mmPerSecItem);
            SeepdNotStaticLimitUnitList.Add(inchPerMinItem);
            SeepdNotStaticLimitUnitList.Add(inchPerSecItem);
            #endregion

            #region 时间单位
            // Milliseconds are the stored time unit, shown as whole numbers.
            UnitComboxItem msItem = new UnitComboxItem
            {
                ValueName = "ms",
                CNNameFull = "毫秒",
                CNName = "毫秒",
                ENName = "ms",
                RoundNum = 0,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };
            // Multiplies by 1000 into ms and divides back. Typing "1.5" stores 1500, and a stored
            // 1234.5678 shows as "1.235" at three places.
            UnitComboxItem secItem = new UnitComboxItem
            {
                ValueName = "s",
                CNNameFull = "秒",
                CNName = "秒",
                ENName = "s",
                RoundNum = 3,
                TextToValue = (text) => Convert.ToDouble(text) * 1000,
                ValueToText = (value, roundNum) => Math.Round(value / 1000, roundNum).ToString(),
            };
            TimeUnitList.Add(msItem);
            TimeUnitList.Add(secItem);
            #endregion

            #region 距离单位
            // Millimetres are the stored length unit.
            UnitComboxItem mmItem = new UnitComboxItem
            {
                ValueName = "mm",
                CNNameFull = "毫米",
                CNName = "毫米",
                ENName = "mm",
                RoundNum = 2,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };

            // Has three places, not two, because one inch is 25.4 mm. A limit such as 0.02 mm is
            // about 0.0008 inch and still shows as "0.001" rather than "0".
            UnitComboxItem inchItem = new UnitComboxItem()
            {
                ValueName = "Inch",
                CNNameFull = "英寸",
                CNName = "英寸",
                ENName = "Inch",
                RoundNum = 3,
                TextToValue = (text) => UnitComboxTranslation.InchTomm(Convert.ToDouble(text)),
                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.mmToInch(value), roundNum).ToString(),
            };
            // The same mm/inch pair is shared by eight lists: cut height, distance, focus
            // position, piercing height, and the X, Y, Z and F positions.
            CutHeightUnitList.Add(mmItem);//高度
            CutHeightUnitList.Add(inchItem);
            DistanceUnitList.Add(mmItem);//距离
            DistanceUnitList.Add(inchItem);//距离
            FocusPosUnitList.Add(mmItem);//焦点位置
            FocusPosUnitList.Add(inchItem);//焦点位置

            PiercingHeightUnitList.Add(mmItem);//穿孔高度
            PiercingHeightUnitList.Add(inchItem);//穿孔高度 

            PositionForXUnitList.Add(mmItem);//位置
            PositionForXUnitList.Add(inchItem);//位置
            PositionForYUnitList.Add(mmItem);
            PositionForYUnitList.Add(inchItem);

            PositionForZUnitList.Add(mmItem);
            PositionForZUnitList.Add(inchItem);

            PositionForFUnitList.Add(mmItem);
            PositionForFUnitList.Add(inchItem);
            #endregion

            #region 加速度单位
            // mm/s^2 is the stored acceleration unit.
            UnitComboxItem mmAccItem = new UnitComboxItem
            {
                ValueName = "mm/s^2",
                CNNameFull = "毫米/秒^2",
                CNName = "毫米/秒^2",
                ENName = "mm/s^2",
                RoundNum = 2,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };

            // Reuses the length helpers; both sides are per second squared, so only the length
            // factor applies.
            UnitComboxItem inchAccItem = new UnitComboxItem
            {
                ValueName = "Inch/s^2",
                CNNameFull = "英寸/秒^2",
                CNName = "英寸/秒^2",
                ENName = "Inch/s^2",
                RoundNum = 3,

                TextToValue = (text) => UnitComboxTranslation.InchTomm(Convert.ToDouble(text)),

                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.mmToInch(value), roundNum).ToString(),

            };
            // Shows four places. If GTomm matches the label's 10 m/s^2, the lower limit of 1
            // mm/s^2 is 0.0001 G, the smallest step four places can show.
            UnitComboxItem gItem = new UnitComboxItem
            {
                ValueName = "G",
                CNNameFull = "G(10米/秒^2)",
                CNName = "G",
                ENName = "G",
                RoundNum = 4,
                TextToValue = (text) => UnitComboxTranslation.GTomm(Convert.ToDouble(text)),
                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.mmToG(value), roundNum).ToString(),
            };

            // The same three instances go into all five acceleration lists below.
            AccXYUnitList.Add(mmAccItem);
            AccXYUnitList.Add(inchAccItem);
            AccXYUnitList.Add(gItem);

            AccForXUnitList.Add(mmAccItem);
            AccForXUnitList.Add(inchAccItem);
            AccForXUnitList.Add(gItem);

            AccForYUnitList.Add(mmAccItem);
            AccForYUnitList.Add(inchAccItem);
            AccForYUnitList.Add(gItem);

            AccForZUnitList.Add(mmAccItem);
            AccForZUnitList.Add(inchAccItem);
            AccForZUnitList.Add(gItem);

            AccNotStaticlimitUnitList.Add(mmAccItem);
            AccNotStaticlimitUnitList.Add(inchAccItem);
            AccNotStaticlimitUnitList.Add(gItem);
            #endregion

            #region 气压单位
            // BAR is the stored pressure unit.
            UnitComboxItem barItem = new UnitComboxItem
            {
                ValueName = "BAR",
                CNNameFull = "BAR",
                CNName = "BAR",
                ENName = "BAR",
                RoundNum = 3,
                TextToValue = (text) => Convert.ToDouble(text),
                ValueToText = (value, roundNum) => Math.Round(value, roundNum).ToString(),
            };

            // Text in PSI goes through PsiToBar, and the stored bar goes back through BarToPsi for
            // display.
            UnitComboxItem psiItem = new UnitComboxItem
            {
                ValueName = "PSI",
                CNNameFull = "PSI",
                CNName = "PSI",
                ENName = "PSI",
                RoundNum = 3,

                TextToValue = (text) => UnitComboxTranslation.PsiToBar(Convert.ToDouble(text)),

                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.BarToPsi(value), roundNum).ToString(),

            };
            // As units, 1 MPa equals 10 bar, so at three places the smallest shown step of 0.001
            // MPa stands for 0.01 bar.
            UnitComboxItem mpaItem = new UnitComboxItem
            {
                ValueName = "MPa",
                CNNameFull = "MPa",
                CNName = "MPa",
                ENName = "MPa",
                RoundNum = 3,
                TextToValue = (text) => UnitComboxTranslation.MPaToBar(Convert.ToDouble(text)),
                ValueToText = (value, roundNum) => Math.Round(UnitComboxTranslation.BarToMPa(value), roundNum).ToString(),
            };

            AirPressureUnitList.Add(barItem);
            AirPressureUnitList.Add(psiItem);
            AirPressureUnitList.Add(mpaItem);
            #endregion

            // Each UnitType gets its own list object, even where two lists hold the same items.
            UnitDic.Add(UnitType.NormalUnit, NormalUnitList);
            UnitDic.Add(UnitType.GrooveRangUnit, GrooveRangUnitList);
            UnitDic.Add(UnitType.SpotSizeUnit, SpotSizeUnitList);
            UnitDic.Add(UnitType.LimitUnit, LimitUnitList);
            UnitDic.Add(UnitType.DutyUnit, DutyUnitList);
            UnitDic.Add(UnitType.FrequencyUnit, FrequencyUnitList);

            UnitDic.Add(UnitType.LaserPowerUnit, LaserPowerUnitList);//联合
            UnitDic.Add(UnitType.CutSpeedXYUnit, CutSpeedXYUnitList);//联合
            UnitDic.Add(UnitType.CutSpeedForXUnit, CutSpeedForXUnitList);//联合
            UnitDic.Add(UnitType.CutSpeedForYUnit, CutSpeedForYUnitList);//联合
            UnitDic.Add(UnitType.CutSpeedForZUnit, CutSpeedForZUnitList);//联合
            UnitDic.Add(UnitType.SeepdNotStaticLimitUnit, SeepdNotStaticLimitUnitList);
            UnitDic.Add(UnitType.TimeUnit, TimeUnitList);
            UnitDic.Add(UnitType.CutHeightUnit, CutHeightUnitList);//联合
            UnitDic.Add(UnitType.DistanceUnit, DistanceUnitList);//联合
            UnitDic.Add(UnitType.FocusPosUnit, FocusPosUnitList);//联合
            UnitDic.Add(UnitType.PiercingHeightUnit, PiercingHeightUnitList);//联合
            UnitDic.Add(UnitType.PositionForX, PositionForXUnitList);//联合
            UnitDic.Add(UnitType.PositionForY, PositionForYUnitList);//联合
            UnitDic.Add(UnitType.PositionForZ, PositionForZUnitList);//联合
            UnitDic.Add(UnitType.PositionForF, PositionForFUnitList);//联合

            UnitDic.Add(UnitType.AccXYUnit, AccXYUnitList);//联合
            UnitDic.Add(UnitType.AccForXUnit, AccForXUnitList);//联合
            UnitDic.Add(UnitType.AccForYUnit, AccForYUnitList);//联合
            UnitDic.Add(UnitType.AccForZUnit, AccForZUnitList);//联合
            UnitDic.Add(UnitType.AccNotStaticLimitUnit, AccNotStaticlimitUnitList);//联合
            UnitDic.Add(UnitType.AirPressureUnit, AirPressureUnitList);//联合

        }

        /// <summary>
        /// Adds one defaults entry for each key in UnitDic. The Z-axis travel below comes from the
        /// axis config.
        /// </summary>
        private static void AddUnitDefaValueDic()
        {
            // Leaves IsStaticLimit unset, unlike the groove, spot, limit, duty and frequency
            // entries that follow.
            UnitDefaValueDic.Add(UnitType.NormalUnit, new UnitComboxDefaultValues
            {
                Min = -99999999,
                Max = 99999999
            });
            
            // Groove range is kept between -90 and 90.
            UnitDefaValueDic.Add(UnitType.GrooveRangUnit, new UnitComboxDefaultValues
            {
                Min = -90,
                Max = 90,
                IsStaticLimit = true,//是否根据单位变化

            });
            UnitDefaValueDic.Add(UnitType.SpotSizeUnit, new UnitComboxDefaultValues
            {
                Min = 0,
                Max = 100,
                IsStaticLimit = true,//是否根据单位变化
            });
            UnitDefaValueDic.Add(UnitType.LimitUnit, new UnitComboxDefaultValues
            {
                Min = 0,
                Max = 99999999,
                IsStaticLimit = true,//是否根据单位变化
            });

            // Duty is kept between 0.1 and 100, so a duty of zero cannot be entered.
            UnitDefaValueDic.Add(UnitType.DutyUnit, new UnitComboxDefaultValues
            {
                Min = 0.1,
                Max = 100,
                IsStaticLimit = true,//是否根据单位变化
            });
            UnitDefaValueDic.Add(UnitType.FrequencyUnit, new UnitComboxDefaultValues
            {
                Min = 1,
                Max = 5000,
                IsStaticLimit = true,//是否根据单位变化
            });

            // When parsing fails, ValueReal is reset to Min (0) and the error is logged. When
            // display fails, the raw ValueReal goes into Text, unrounded and unconverted, instead
            // of Min.
            UnitDefaValueDic.Add(UnitType.LaserPowerUnit, new UnitComboxDefaultValues
            {
                IsStaticLimit = true,
                Max = 99999999,
                Min = 0,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    // Resets to Min before logging, so the textbox holds a valid value when
                    // LogUnitError runs.
                    textBox.ValueReal = textBox.Min;
                    string error = "功率控制单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.ValueReal.ToString();
                    string error = "功率控制单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });

            // Min is 0.001, not 0, so a speed of zero falls below the range. Both error callbacks
            // fall back to Min: the parse callback sets ValueReal, the display callback sets Text.
            UnitDefaValueDic.Add(UnitType.CutSpeedXYUnit, new UnitComboxDefaultValues
            {
                IsStaticLimit = true,
                Max = 99999999,
                Min = 0.001,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.Min.ToString();
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });
            UnitDefaValueDic.Add(UnitType.CutSpeedForXUnit, new UnitComboxDefaultValues
            {
                IsStaticLimit = true,
                Max = 99999999,
                Min = 0.001,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.Min.ToString();
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });
            UnitDefaValueDic.Add(UnitType.CutSpeedForYUnit, new UnitComboxDefaultValues
            {
                IsStaticLimit = true,
                Max = 99999999,
                Min = 0.001,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.Min.ToString();
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });
            // Same as the XY speed entry except Max, which is 1000 here instead of 99999999.
            UnitDefaValueDic.Add(UnitType.CutSpeedForZUnit, new UnitComboxDefaultValues
            {
                IsStaticLimit = true,
                Max = 1000,
                Min = 0.001,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.Min.ToString();
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });
            // Same callbacks and range as the XY speed entry, but IsStaticLimit is not set.
            UnitDefaValueDic.Add(UnitType.SeepdNotStaticLimitUnit, new UnitComboxDefaultValues
            {
                Max = 99999999,
                Min = 0.001,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.Min.ToString();
                    string error = "速度单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });

            // On a display error the raw stored milliseconds go into Text, not Min. Shown that
            // way, 1500 ms would appear as "1500" even if seconds are chosen.
            UnitDefaValueDic.Add(UnitType.TimeUnit, new UnitComboxDefaultValues
            {
                Max = 99999999,
                Min = 0,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "时间单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.ValueReal.ToString();
                    string error = "时间单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });

            // Z travel is the positive soft limit minus the negative one; limits of 150 and -10
            // give 160. It is read once, when the class initializes, so later edits to the axis
            // limits do not change CutHeightUnit's Max.
            double axisZTravel =
                              EMParameter.ManagerNcAxisConfig.NcAxisConfigPara.axisZ.sAxisPosSoftLimit
                              - EMParameter.ManagerNcAxisConfig.NcAxisConfigPara.axisZ.sAxisNegSoftLimit;

            // Cut height runs from 0.02 up to the full Z travel.
            UnitDefaValueDic.Add(UnitType.CutHeightUnit, new UnitComboxDefaultValues
            {
                Min = 0.02,
                Max = axisZTravel,
                IsStaticLimit = true,
            });
            // Distance leaves IsStaticLimit unset and allows 0 to 100000.
            UnitDefaValueDic.Add(UnitType.DistanceUnit, new UnitComboxDefaultValues
            {
                Min = 0,
                Max = 100000,
            });
            // Focus position is kept between -60 and 60.
            UnitDefaValueDic.Add(UnitType.FocusPosUnit, new UnitComboxDefaultValues
            {
                Min = -60,
                Max = 60,
                IsStaticLimit = true,
            });


            // Piercing height is kept between 0.01 and 200, so zero is outside the range.
            UnitDefaValueDic.Add(UnitType.PiercingHeightUnit, new UnitComboxDefaultValues
            {
                Min = 0.01,
                Max = 200,
                IsStaticLimit = true,
            });


            // The X, Y, Z and F position entries all use ±99999 with IsStaticLimit set.
            UnitDefaValueDic.Add(UnitType.PositionForX, new UnitComboxDefaultValues
            {
                Min = -99999,
                Max = 99999,
                IsStaticLimit = true,

            });
            UnitDefaValueDic.Add(UnitType.PositionForY, new UnitComboxDefaultValues
            {
                Min = -99999,
                Max = 99999,
                IsStaticLimit = true,
            });
            UnitDefaValueDic.Add(UnitType.PositionForZ, new UnitComboxDefaultValues
            {
                Min = -99999,
                Max = 99999,
                IsStaticLimit = true,

            });
            UnitDefaValueDic.Add(UnitType.PositionForF, new UnitComboxDefaultValues
            {
                Min = -99999,
                Max = 99999,
                IsStaticLimit = true,

            });


            // Acceleration entries have no error callbacks, so they keep whatever
            // UnitComboxDefaultValues sets for them.
            UnitDefaValueDic.Add(UnitType.AccXYUnit, new UnitComboxDefaultValues
            {
                Max = 100000,
                Min = 1,
                DiffShowRed = 0.01,
                IsStaticLimit = true,
            });
            UnitDefaValueDic.Add(UnitType.AccForXUnit, new UnitComboxDefaultValues
            {
                Max = 100000,
                Min = 1,
                DiffShowRed = 0.01,
                IsStaticLimit = true,
            });
            UnitDefaValueDic.Add(UnitType.AccForYUnit, new UnitComboxDefaultValues
            {
                Max = 100000,
                Min = 1,
                DiffShowRed = 0.01,
                IsStaticLimit = true,
            });
            // Z acceleration tops out at 10000, a tenth of the XY, X and Y maximum.
            UnitDefaValueDic.Add(UnitType.AccForZUnit, new UnitComboxDefaultValues
            {
                Max = 10000,
                Min = 1,
                DiffShowRed = 0.01,
                IsStaticLimit = true,
            });
            // Same range as the XY acceleration entry, but IsStaticLimit is left unset.
            UnitDefaValueDic.Add(UnitType.AccNotStaticLimitUnit, new UnitComboxDefaultValues
            {
                Max = 100000,
                Min = 1,
                DiffShowRed = 0.01,
              
            });

            // Follows the laser power pattern: a parse error resets to Min (0), and a display
            // error writes the raw stored bar value.
            UnitDefaValueDic.Add(UnitType.AirPressureUnit, new UnitComboxDefaultValues
            {
                Max = 99999999,
                Min = 0,
                DiffShowRed = 0.01,
                TextToValueError = (textBox) => 
                {
                    textBox.ValueReal = textBox.Min;
                    string error = "气压控制单位出错！！！";
                    textBox.LogUnitError(error);
                },
                ValueToTextError = (textBox) => 
                {
                    textBox.Text = textBox.ValueReal.ToString();
                    string error = "气压控制单位出错！！！";
                    textBox.LogUnitError(error);
                },
            });
        }

        /// <summary>
        /// Scans the list in order and returns the first item whose ValueName equals valueName
        /// (exact, case-sensitive). It gives CNName when Common.IsChineseLang is true, else ENName.
        /// GetUnitText("Percent", LaserPowerUnitList) returns "%". Passing "" to a list holding
        /// normalItem returns an empty label, and a null list throws in foreach.
        /// </summary>
        public static string GetUnitText(string valueName, List<UnitComboxItem> unitList)
        {
            foreach (var item in unitList)
            {
                if (item.ValueName == valueName)
                {
                    if (Common.IsChineseLang)
                    {
                        return item.CNName;
                    }
                    return item.ENName;
                }
            }
            // Returned when nothing matches, in Chinese whatever the language setting.
            return "单位出错!";
        }
    }

}
