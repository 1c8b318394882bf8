/*
 * Implements a DevExpress text box that holds a numeric ValueReal for a configured UnitType and
 * mirrors its text, colour and font onto an owning IUnitBase wrapper. Keystrokes are filtered as
 * typed. On focus loss or Enter, the text is reduced to its number, parsed by
 * UnitComboxTranslation, clamped to Min/Max and rendered back as text in the current unit. A
 * change of at least DiffShowRed from the value at entry turns the text red, may set the shared
 * RestartCore flag and is logged, and Apply clears that state. Static helpers walk a control tree
 * to apply, reset or unsubscribe every IUnitBase found.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EMTranslation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelmeLix
{
    public class UnitBase : TextEdit
    {
        /// <summary>
        /// Static, so one flag is shared by every box; any box with NeedRestartCoreAfterSet can set
        /// it, and nothing in this class clears it.
        /// </summary>
        public static bool RestartCore = false;
        public event Action<int> RoundNumChanged;
        /// <summary>
        /// InitDefaultValue overwrites this from the unit type's defaults, so a custom threshold
        /// must be set after BoxUnitType.
        /// </summary>
        public double DiffShowRed { get; set; } = 0.01;
        public bool UseDiffRed { get; set; } = true;
        public bool IsInteger { get; set; } = false;

        /// <summary>
        /// Set on Enter; a restart is requested only once the box has been focused.
        /// </summary>
        private bool hasEntered = false;
        public bool ValueIsChanged = false;
        /// <summary>
        /// Latched true once an accepted value differs from the one it replaces by at least
        /// DiffShowRed; cleared only on Enter and in Apply.
        /// </summary>
        private bool needShowRed = false;
        /// <summary>
        /// Keeps enable/disable changes from overwriting the red colour until Apply.
        /// </summary>
        public bool IsRedState = false;

        private Color ModifiedForeColor = Color.Red;
        private Color DisabledForeColor = Color.FromArgb(120, 120, 120);
        private Color ForeColorDefault;
        private IUnitBase BaseControl;

        private UnitType boxUnitType = UnitType.NormalUnit;

        /// <summary>
        /// Baseline for comparisons: set on Enter and InitPreValue, but each in-range ValueReal
        /// assignment also moves it to the value being replaced.
        /// </summary>
        public  double PreValue = 0;

        private double _valueReal = 0;

        private double _max = double.MaxValue;
        private double _min = double.MinValue;

        private int _roundNum = 0;
        /// <summary>
        /// Passed by reference to UnitComboxTranslation.ValueToText as the initial digit count; the
        /// count it returns becomes RoundNum.
        /// </summary>
        public int ForcedRoundNum { get; set; } = -1;

        public UnitBase()
        {
            InitializeComponent();
            ForeColorDefault = ForeColor;
            InitDefaultValue(UnitType.NormalUnit);
            // A static event keeps this box referenced until RemoveEvent runs;
            // DisposeAllUnitControl does that for a whole control tree.
            UnitSettingParamter.UnitChangedEvent += UnitSettingParamter_UnitChangedEvent;
        }

        public UnitBase(IUnitBase unitBaseControl,bool showUnit = false)
            :this()
        {
            BaseControl = unitBaseControl;
            CanShowUnitText = showUnit;
        }

        public void RemoveEvent()
        {
            UnitSettingParamter.UnitChangedEvent -= UnitSettingParamter_UnitChangedEvent;
        }

        public UnitType BoxUnitType
        {
            get { return boxUnitType; }
            set
            {
                boxUnitType = value;
                // Reloads Max, Min and DiffShowRed from the new type's defaults, discarding
                // earlier per-box limits.
                InitDefaultValue(boxUnitType);
            }
        }

        public double Max { 
            get {
                // For static-limit types the shared per-type entry wins and the private field is
                // ignored, so every box of that type reads the same range.
                if (UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
                {
                    return UnitComobxItems.UnitDefaValueDic[BoxUnitType].Max;
                }
                else
                {
                    return _max;
                }
            } 
            set
            {
                // Silently ignored for static-limit types; SetMax changes the shared limit
                // instead.
                if (!UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
                {
                    _max = value;
                }
            }
        }
        public double Min { 
            get 
            {
                if (UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
                {
                   return UnitComobxItems.UnitDefaValueDic[BoxUnitType].Min;
                } 
                else
                {
                    return _min;
                }
            } 
            set
            {
                if (!UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
                {
                    _min = value;
                }
            } 
        }

        public double ValueReal
        {
            get { return _valueReal; }
            set 
            {
                // Out-of-range values are clamped and always marked red, e.g. with Max 100,
                // assigning 150 stores 100; PreValue and needShowRed are not touched in these
                // branches.
                if (value > Max)
                {
                    _valueReal = Max;
                    TryChangeRedForeColor();
                }
                else if (value < Min)
                {
                    _valueReal = Min;
                    TryChangeRedForeColor();
                }
                else
                {
                    // Example: old 5.00, new 5.02, DiffShowRed 0.01 gives a difference of 0.02 ≥
                    // 0.01, so needShowRed latches true.
                    PreValue = _valueReal;
                    _valueReal = value;

                    if(!needShowRed)
                    {
                        needShowRed = Math.Abs(_valueReal  - PreValue) >= DiffShowRed;
                    }
                }

                // Every assignment, clamped or not, rewrites Text, which raises OnTextChanged and
                // updates the wrapper.
                ValueToText(_valueReal, true);
            }
        }
        public bool CanShowUnitText { get; set; }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // Forwards the colour so the wrapping IUnitBase shows the same state.
                BaseControl.ChangeForeColor(value);
            }
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                BaseControl.ChangeFont(value);
            }
        }
        public int RoundNum
        {
            get { return _roundNum; }
            set
            {
                _roundNum = value;
                // Fires on every assignment, even an unchanged value, because each successful
                // render in ValueToText sets it.
                RoundNumChanged?.Invoke(_roundNum);
            }
        }

        public bool NeedRestartCoreAfterSet { get; set; } = false;

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);

        }

        private void InitDefaultValue(UnitType unitType)
        {
            // Uses the Min/Max setters, which do nothing for static-limit types, so those keep
            // reading the shared values.
            Max = UnitComobxItems.UnitDefaValueDic[unitType].Max;
            Min = UnitComobxItems.UnitDefaValueDic[unitType].Min;
            DiffShowRed = UnitComobxItems.UnitDefaValueDic[unitType].DiffShowRed;
        }

        public void InitPreValue()
        {
            // Makes the current value the baseline for later comparisons; a box not in the red
            // state shows its unmodified colour.
            PreValue = _valueReal;
            if (!IsRedState)
            {
                ForeColor = Enabled ? ForeColorDefault : DisabledForeColor;
            }
        }

        public string ToMinMaxString()
        {
            // Example: Min 0 and Max 100 give "[0,100]" followed by the unit text for BoxUnitType.
            return string.Format("[{0},{1}]{2}", Min, Max, UnitSettingXML.GetUnitFromType(BoxUnitType));
        }

        private void TryChangeRedForeColor()
        {
            if (UseDiffRed)
            {
                ForeColor = ModifiedForeColor;
                IsRedState = true;
            }
        }

        private void UnitSettingParamter_UnitChangedEvent(UnitType type)
        {
            // Only the text is re-rendered for the new unit; the stored value is not converted.
            if (BoxUnitType == type)
            {
                ValueToText(_valueReal, true);
            }
        }
        public void TextToValue(string text)
        {
            try
            {
                double value = 0;

                // When the translator cannot parse the text, the type's TextToValueError callback
                // (if set) receives this box and the value stays unchanged.
                if (UnitComboxTranslation.TextToValue(BoxUnitType, text, ref value))
                {
                    ValueReal = value;
                }
                else
                {
                    UnitComobxItems.UnitDefaValueDic[BoxUnitType].TextToValueError?.Invoke(this);
                }
            }
            catch
            {
                // Any exception restores the baseline value and marks the box red.
                ValueReal = PreValue;
                ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 转换为输入框文本需要的内容
        /// </summary>
        /// <param name="value"></param>
        /// <param name="showunit"></param>
        /// <returns></returns>
        public string ValueToText(double value, bool showunit = true)
        {
            // Returns null without touching Text until the unit settings have been loaded.
            if(UnitSettingXML.unitSettingParameter == null)
            {
                return null;
            }

            string str = "";
            int roundNum = ForcedRoundNum;

            if (UnitComboxTranslation.ValueToText(BoxUnitType, value, CanShowUnitText, ref str,ref roundNum))
            {
                // RoundNum is set before Text, so RoundNumChanged listeners get the new digit
                // count before the text change.
                RoundNum = roundNum;
                Text = str;
            }
            else
            {
                UnitComobxItems.UnitDefaValueDic[BoxUnitType].ValueToTextError?.Invoke(this);
                // On failure the current Text is left as it is and returned.
                return Text;
            }

            return str;
        }

        /// <summary>
        /// 当控件可用被修改的时候，改变控件的显示的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="enabled"></param>
        public void UnitBase_EnabledChanged(object sender, EventArgs e, bool enabled)
        {
            // The new state comes from the parameter, not from sender.
            this.Enabled = enabled;

            if (Enabled)
            {
                // A red box stays red whether enabled or disabled; only Apply resets it.
                if (!IsRedState)
                {
                    ForeColor = ForeColorDefault;
                }
            }
            else
            {
                if (!IsRedState)
                {
                    ForeColor = DisabledForeColor;
                }
            }
        }

        public void UnitBase_Enter(object sender, EventArgs e)
        {
            hasEntered = true;
            // Starts a fresh edit: the baseline becomes the value at focus and the latch is
            // cleared, so only this edit is judged.
            PreValue = _valueReal;
            needShowRed = false;
        }

        public void UnitBase_LostFocus(object sender, EventArgs e)
        {
            // Captured only for the log message recording old and new value.
            double oldValue = ValueReal;

            UpdateValue(Text);

            if (needShowRed)
            {
                // If the text parses to the same value, the difference is 0, so nothing is
                // coloured, flagged or logged.
                TryChangeRedForeColor();

                if (hasEntered && NeedRestartCoreAfterSet)
                {
                    RestartCore = true;
                }

                EMLoggerOp.EMLogger.LogDebugInfo(string.Format("输入控件值从{0}修改为{1}",oldValue,ValueReal));
            }
        }

        /// <summary>
        /// Reduces the text to its number with UnitSettingXML.GetNumber, which also receives the
        /// current value written in the current unit, then parses the result through TextToValue.
        /// </summary>
        public void UpdateValue(string text)
        {
            // 15, the most digits Math.Round takes, so an empty field keeps the value as it was.
            int roundNum = 15;
            //只获取字符中的数字
            TextToValue(UnitSettingXML.GetNumber(text, UnitComboxTranslation.ValueToTextForUser(BoxUnitType, _valueReal, false, ref roundNum)));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Pushes every text change, including ones made by ValueToText, to the wrapper before
            // normal handling.
            BaseControl.ChangeText(Text);
            base.OnTextChanged(e);
        }

        #region Func
        public void UnitBase_KeyPress(object sender, KeyPressEventArgs e,TextEdit textEdit)
        {
            //全角的，转换为半角的
            if ((e.KeyChar >= 65296 && e.KeyChar <= 65305 ) 
                || e.KeyChar == 65294 
                || e.KeyChar == '－')
            {
                // Subtracting 65248 maps full-width digits, the full-width full stop and the
                // full-width minus to ASCII, e.g. '１' (65297) becomes '1' (49).
                e.KeyChar = (char)(e.KeyChar - 65248);
            }

            //中文句号转化为英文
            if (e.KeyChar == '。')
            {
                e.KeyChar = '.';
            }

            // Apart from digits, only backspace (8), Enter, '.' and '-' pass this check; every
            // other key is swallowed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') 
                && e.KeyChar != 8 
                && e.KeyChar != '\r' 
                && e.KeyChar != '.')
            {
                if (e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }

            if(e.KeyChar == '.' && IsInteger)
            {
                e.Handled = true;
            }

            //禁止输入 小数点 .
            if (e.KeyChar == '.' && Text.Contains(".") && !(textEdit is SpinEdit))
            {
                // A SpinEdit passed as textEdit is exempt from this single-decimal-point check.
                e.Handled = true;
            }

            //禁止输入 减号 -
            if ((e.KeyChar == '-' && Text.Contains("-")) || (e.KeyChar == '-' && textEdit.SelectionStart != 0))
            {
                // A minus is rejected when the text already has one or the caret is not at
                // position 0, so '-' can only start the number.
                e.Handled = true;
            }

            // win10 上通过回车触发 LostFocus 事件防止因 此种方式触发 LostFocus 事件的时候 hasenter 恒为false
            if (e.KeyChar == '\r')
            {
                // Enter commits right away through the same path as losing focus; the handler
                // ignores its arguments, so passing null is harmless.
                UnitBase_LostFocus(null,null);
                e.Handled = true;
            }

            // Raises KeyPress with the possibly rewritten character and Handled flag.
            base.OnKeyPress(e);
        }
        #endregion
        
        /// <summary>
        /// 需要点击保存之后调用，
        /// 去除控件的颜色，
        /// 充值IsRedState
        /// </summary>
        public void Apply()
        {
            // Clearing the latch stops a later focus loss without a new change from turning the
            // box red again.
            needShowRed = false;

            if (Enabled)
            {
                ForeColor = ForeColorDefault;
            }
            else
            {
                ForeColor = DisabledForeColor;
            }

            IsRedState = false;
        }

        #region static method
        /// <summary>
        /// 搜索指定控件下所有可以转换成自定义控件的控件
        /// </summary>
        /// <param name="control">要搜索的控件</param>
        /// <param name="controls">refrence 类型，将搜索出来的自定义控件返回</param>
        /// <param name="action">搜索到可以转换成自定义控件的控件后的操作,相当于Linq 的foreach操作集</param>
        public static void SearchUnitControl(Control control, ref Dictionary<Control, IUnitBase> controls,Action<IUnitBase> action = null)
        {
            if(control is IUnitBase)
            {
                // The search is depth-first and still descends into matching controls, so nested
                // IUnitBase controls are collected too.
                controls.Add(control, (IUnitBase)control);

                action?.Invoke((IUnitBase)control);
            }
            
            foreach(Control child in control.Controls)
            {
                SearchUnitControl(child,ref controls, action);
            }
        }

        public static Dictionary<Control,IUnitBase> GetUnitControl(Control control,Action<IUnitBase> action = null)
        {
            Dictionary<Control, IUnitBase> controls = new Dictionary<Control, IUnitBase>();

            SearchUnitControl(control, ref controls,action);

            return controls;
        }
        /// <summary>
        /// 事件置空
        /// </summary>
        /// <param name="control"></param>
        public static void DisposeAllUnitControl(Control control)
        {
            // Each found wrapper's unitBase box unsubscribes from the static unit-change event.
            GetUnitControl(control).ToList().ForEach(v => v.Value.unitBase.RemoveEvent());
        }

        /// <summary>
        /// 保存所有数值， PreValue的改变是在属性中对ReadValue的改变
        /// </summary>
        /// <param name="control"></param>
        public static void ApplyAllUnitControl(Control control)
        {
            // Walks the whole tree, so one call clears the red state of every nested box.
            GetUnitControl(control).ToList().ForEach(v => v.Value.unitBase.Apply());
        }

        public static void SetPreValueForAllUnitControl(Control control)
        {
            // Resets the baseline of every nested box to its current value.
            GetUnitControl(control).ToList().ForEach(v => v.Value.unitBase.InitPreValue());
        }
        #endregion

        #region public method
        public void SetMinMax(double min,double max)
        {
            // For static-limit types this changes the shared per-type entry, which affects every
            // box of that type, not only this one.
            if(UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
            {
                UnitComobxItems.UnitDefaValueDic[BoxUnitType].Min = min;
                UnitComobxItems.UnitDefaValueDic[BoxUnitType].Max = max;
            }
            else
            {
                Min = min;
                Max = max;
            }
        }

        public void SetMax(double max)
        {
            // Same rule as SetMinMax: static-limit types change the shared entry.
            if (UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
            {
                UnitComobxItems.UnitDefaValueDic[BoxUnitType].Max = max;
            }
            else
            {
                Max = max;
            }
        }

        public void SetMin(double min)
        {
            if (UnitComobxItems.UnitDefaValueDic[BoxUnitType].IsStaticLimit)
            {
                UnitComobxItems.UnitDefaValueDic[BoxUnitType].Min = min;
            }
            else
            {
                Min = min;
            }
        }
        #endregion

        /// <summary>
        /// Shows the message in an error dialog and also logs it as a warning.
        /// </summary>
        public void LogUnitError(string errMsg)
        {
            EMUtils.EMMsg.ShowError(errMsg, "Error");

            EMLoggerOp.EMLogger.LogWarnSystemOperation(errMsg);
        }

    }
}
