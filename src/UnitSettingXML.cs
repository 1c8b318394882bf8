/*
 * Keeps the user's unit choice for each kind of quantity and saves it to an XML file under the
 * startup folder. The static constructor sets the path and loads the file on first use of the
 * class, falling back to defaults when the file is absent or unreadable. SaveFile writes the
 * current settings back. GetUnitFromType maps each UnitType to the setting that governs it. The
 * setters of UnitSettingParamter raise the static UnitChangedEvent once for each affected
 * UnitType, so displays can refresh.
 */
using EMLoggerOp;
using System;

namespace PelmeLix
{
    /// <summary>
    /// xml参数读取
    /// </summary>
    public class UnitSettingXML
    {
        /// <summary>
        /// InitUnitSettingXML replaces this as a whole, and GetUnitFromType reads it, so it must be
        /// set first; the static constructor ensures that.
        /// </summary>
        public static UnitSettingParamter unitSettingParameter;//配置文件参数类
        public static string unitSettingPrameterFilePath;//配置文件路径

        /// <summary>
        /// Runs once, before any static member of the class is first used, so the path is set and
        /// the settings are loaded before GetUnitFromType or SaveFile can run.
        /// </summary>
        static UnitSettingXML()
        {
            unitSettingPrameterFilePath = System.Windows.Forms.Application.StartupPath + "\\MachineConfigParamters\\UnitSettingPrameter.xml";
            InitUnitSettingXML();
        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        public static void InitUnitSettingXML()
        {
            // A missing file and a file that fails to read both leave the built-in defaults of
            // UnitSettingParamter. Only the failure is logged, as a warning, and nothing is
            // rethrown.
            try
            {
                if (System.IO.File.Exists(unitSettingPrameterFilePath))
                {
                    //从文件中读取xml内容
                    unitSettingParameter = EMXMLConfig.ReadXMLFile<UnitSettingParamter>(unitSettingPrameterFilePath);
                }
                else
                {
                    unitSettingParameter = new UnitSettingParamter();
                }
            }
            catch (Exception e)
            {
                unitSettingParameter = new UnitSettingParamter();
                EMLogger.LogWarnSystemOperation(e.Message);
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public static void SaveFile()
        {
            // Write errors are logged with the file path and swallowed, so callers get no sign of
            // failure.
            try
            {
                EMXMLConfig.WriteXMLFile<UnitSettingParamter>(unitSettingPrameterFilePath, unitSettingParameter);
            }
            catch (Exception e)
            {
                EMLogger.LogException(e.Message + "==>" + unitSettingPrameterFilePath, true);
            }
        }

        /// <summary>
        /// Several types share one setting; for example every axis position and the focus position
        /// use HeightDistUnit. A type not listed returns null.
        /// </summary>
        public static string GetUnitFromType(UnitType unitType)
        {
            switch (unitType)
            {
                // NormalUnit, GrooveRangUnit, SpotSizeUnit and LimitUnit all read EmptyUnit.
                case UnitType.NormalUnit:
                    return unitSettingParameter.EmptyUnit;
                case UnitType.DutyUnit:
                    return unitSettingParameter.DutyUnit;
                case UnitType.FrequencyUnit:
                    return unitSettingParameter.FrequencyUnit;
                case UnitType.LaserPowerUnit:
                    return unitSettingParameter.LaserPowerUnit;
                case UnitType.GrooveRangUnit:
                    return unitSettingParameter.EmptyUnit;
                case UnitType.SpotSizeUnit:
                    return unitSettingParameter.EmptyUnit;
                case UnitType.LimitUnit:
                    return unitSettingParameter.EmptyUnit;
                case UnitType.SeepdNotStaticLimitUnit:
                case UnitType.CutSpeedXYUnit:
                case UnitType.CutSpeedForXUnit:
                case UnitType.CutSpeedForYUnit:
                case UnitType.CutSpeedForZUnit:
                    return unitSettingParameter.SpeedUnit;
                case UnitType.TimeUnit:
                    return unitSettingParameter.TimeUnit;
                case UnitType.DistanceUnit:
                case UnitType.CutHeightUnit:
                case UnitType.PositionForX:
                case UnitType.PositionForY:
                case UnitType.PositionForZ:
                case UnitType.PositionForF:
                case UnitType.FocusPosUnit:
                case UnitType.PiercingHeightUnit:
                    return unitSettingParameter.HeightDistUnit;
                case UnitType.AccNotStaticLimitUnit:
                case UnitType.AccXYUnit:
                case UnitType.AccForXUnit:
                case UnitType.AccForYUnit:
                case UnitType.AccForZUnit:
                    return unitSettingParameter.ACCUnit;
                case UnitType.AirPressureUnit:
                    return unitSettingParameter.AirPressureUnit;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the leading number in str, or defaultStr when str does not start with one. The
        /// pattern is anchored at the start: an optional sign, then digits with an optional point
        /// and more digits, or a point followed by digits. Examples: "12.5mm" gives "12.5", "-.5x"
        /// gives "-.5", "7." gives "7.", and "mm12" gives defaultStr because a failed match has an
        /// empty value.
        /// </summary>
        public static string GetNumber(string str, string defaultStr)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[+-]?(\d+[.]?\d*|[.]\d+)");
            System.Text.RegularExpressions.Match m = regex.Match(str);
            if (m == null)
            {
                return defaultStr;
            }
            else
            {
                string value = m.ToString();
                if (string.IsNullOrEmpty(value))
                {
                    return defaultStr;
                }
                else
                {
                    return value;
                }
            }
        }
    }

    /// <summary>
    /// Holds the selected unit string for each group of quantities. The field initialisers are the
    /// defaults used when no file exists or it cannot be read.
    /// </summary>
    public class UnitSettingParamter
    {
        private string _laserPowerUnit = "W";

        private string _speedUnit = "m/min";

        private string _timeUnit = "ms";

        private string _cutHeightDistUnit = "mm";

        private string _accUnit = "mm/s^2";

        private string _airPressureUnit = "BAR";

        private string _frequencyUnit = "Hz";

        private string _dutyUnit = "%";

        private string _emptyUnit = "";

        /// <summary>
        /// Static, so subscribers stay attached when InitUnitSettingXML replaces the settings
        /// instance. The argument names the UnitType whose display must refresh.
        /// </summary>
        public static event Action<UnitType> UnitChangedEvent;

        public string EmptyUnit
        {
            get { return _emptyUnit; }
            // Events are raised only when the value actually changes, so assigning the same string
            // is silent. Each of the five listed types gets one event, in the order shown.
            set
            {
                if (_emptyUnit != value)
                {
                    _emptyUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.NormalUnit);
                    UnitChangedEvent?.Invoke(UnitType.DutyUnit);
                    UnitChangedEvent?.Invoke(UnitType.GrooveRangUnit);
                    UnitChangedEvent?.Invoke(UnitType.SpotSizeUnit);
                    UnitChangedEvent?.Invoke(UnitType.LimitUnit);
                }
            }
        }

        public string DutyUnit
        {
            get { return _dutyUnit; }
            set
            {
                if (_dutyUnit != value)
                {
                    _dutyUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.DutyUnit);
                }
            }
        }

        public string FrequencyUnit
        {
            get { return _frequencyUnit; }
            set
            {
                if (_frequencyUnit != value)
                {
                    _frequencyUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.FrequencyUnit);
                }
            }
        }

        public string LaserPowerUnit
        {
            get { return _laserPowerUnit; }
            set
            {
                if (_laserPowerUnit != value)
                {
                    _laserPowerUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.LaserPowerUnit);
                }
            }
        }

        /// <summary>
        /// Raises the LaserPowerUnit event without any setting changing, so callers can force
        /// listeners to refresh.
        /// </summary>
        public static void TrigerLaserPowerFreqDutyUnitChangedEvent()
        {
            UnitChangedEvent?.Invoke(UnitType.LaserPowerUnit);
        }
        public string SpeedUnit
        {
            get { return _speedUnit; }
            // Raises one event for each of the five UnitTypes that GetUnitFromType maps to
            // SpeedUnit.
            set
            {
                if (_speedUnit != value)
                {
                    _speedUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.CutSpeedXYUnit);
                    UnitChangedEvent?.Invoke(UnitType.CutSpeedForXUnit);
                    UnitChangedEvent?.Invoke(UnitType.CutSpeedForYUnit);
                    UnitChangedEvent?.Invoke(UnitType.CutSpeedForZUnit);
                    UnitChangedEvent?.Invoke(UnitType.SeepdNotStaticLimitUnit);
                }
            }
        }

        public string TimeUnit
        {
            get
            {
                return _timeUnit;
            }
            set
            {
                if (_timeUnit != value)
                {
                    _timeUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.TimeUnit);
                }
            }
        }
        public string HeightDistUnit
        {
            get { return _cutHeightDistUnit; }
            // Raises one event for each of the eight UnitTypes that GetUnitFromType maps to
            // HeightDistUnit.
            set
            {
                if (_cutHeightDistUnit != value)
                {
                    _cutHeightDistUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.CutHeightUnit);
                    UnitChangedEvent?.Invoke(UnitType.DistanceUnit);
                    UnitChangedEvent?.Invoke(UnitType.FocusPosUnit);
                    UnitChangedEvent?.Invoke(UnitType.PiercingHeightUnit);
                    UnitChangedEvent?.Invoke(UnitType.PositionForX);
                    UnitChangedEvent?.Invoke(UnitType.PositionForY);
                    UnitChangedEvent?.Invoke(UnitType.PositionForZ);
                    UnitChangedEvent?.Invoke(UnitType.PositionForF);

                }
            }
        }
        public string ACCUnit
        {
            get { return _accUnit; }
            // Raises one event for each of the five UnitTypes that GetUnitFromType maps to
            // ACCUnit.
            set
            {
                if (_accUnit != value)
                {
                    _accUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.AccXYUnit);
                    UnitChangedEvent?.Invoke(UnitType.AccForXUnit);
                    UnitChangedEvent?.Invoke(UnitType.AccForYUnit);
                    UnitChangedEvent?.Invoke(UnitType.AccForZUnit);
                    UnitChangedEvent?.Invoke(UnitType.AccNotStaticLimitUnit);
                }
            }
        }
        public string AirPressureUnit
        {
            get { return _airPressureUnit; }
            // Only AirPressureUnit reads this setting, so a change raises a single event.
            set
            {
                if (_airPressureUnit != value)
                {
                    _airPressureUnit = value;
                    UnitChangedEvent?.Invoke(UnitType.AirPressureUnit);

                }
            }
        }
    }
}
