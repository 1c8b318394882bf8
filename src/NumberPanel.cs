/*
 * A shared pop-up number pad for entering one numeric setting. The caller sets the unit, range,
 * starting text, rounding and integer mode through SetValue, then shows the form. Button clicks
 * and key presses both go through Input, which edits the displayed text. "OK" clamps the value to
 * the range and passes the text to GetInputNum. Losing activation hides the form, and the next
 * activation starts a fresh entry over the old text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PelmeLix
{
    public partial class NumberPanel : Form
    {
        /// <summary>
        /// Receives the clamped result text on "OK". The pad does not hide itself here, so closing
        /// is left to the subscriber or to deactivation.
        /// </summary>
        public Action<string> GetInputNum;
        /// <summary>
        /// Passed by ref to the unit conversion, so that call may change it. The min and max labels
        /// share this value.
        /// </summary>
        int RoundNum = 0;
        UnitType unitType;
        private double _minValue = double.MinValue;
        private double _maxValue = double.MaxValue;
        private bool _isInteger = false;
        /// <summary>
        /// The constructor is private, so every caller reuses this one instance. Its range, unit
        /// and callback stay in place until the next SetValue.
        /// </summary>
        public static NumberPanel GlobalNumberPanel = new NumberPanel();
        #region 初始化
        private NumberPanel()
        {
            #region Initialize component
            InitializeComponent();
            EMTranslation.LM.SetAllControlFontAndTips(this);
            #endregion
        }
        /// <summary>
        /// unitType must be set before SetMinValue and SetMaxValue, because both format their
        /// labels in that unit. Text that fails to parse starts as 0. In integer mode, for example,
        /// "3.6" is shown as "4".
        /// </summary>
        public void SetValue(UnitType type, double minValue, double maxValue, string oldValue, int roundnum, bool isInteger)
        {
            unitType = type;
            this.RoundNum = roundnum;
            SetMinValue(minValue);
            SetMaxValue(maxValue);
            if (!double.TryParse(oldValue, out double startValue))
            {
                startValue = 0;
            }
            if (isInteger)
            {
                startValue = Math.Round(startValue);
            }
            _isInteger = isInteger;
            lb_Input.Text = startValue.ToString();
            lb_Input.Focus();
        }
        #endregion

        public string ShowText
        {
            get { return lb_Input.Text; }
            set { lb_Input.Text = value; }
        }
        /// <summary>
        /// If the unit conversion fails, the raw number is shown instead. The stored bound is
        /// always the raw value, so clamping ignores the unit formatting.
        /// </summary>
        internal void SetMinValue(double minValue)
        {
            string min_text = "";
            if (UnitComboxTranslation.ValueToText(unitType, minValue, false, ref min_text, ref RoundNum))
            {
                lb_infoMinValue.Text = EMTranslation.LM.Inst.GTT("FormMain.最小值") + ":" + min_text;
            }
            else
            {
                lb_infoMinValue.Text = $"{EMTranslation.LM.Inst.GTT("FormMain.最小值")}:{ minValue}";
            }
            _minValue = minValue;
        }
        internal void SetMaxValue(double maxValue)
        {
            string max_text = "";
            if (UnitComboxTranslation.ValueToText(unitType, maxValue, false, ref max_text, ref RoundNum))
            {
                lb_infoMaxValue.Text = EMTranslation.LM.Inst.GTT("FormMain.最大值") + ":" + max_text;
            }
            else
            {
                lb_infoMaxValue.Text = $"{EMTranslation.LM.Inst.GTT("FormMain.最大值")}:{ maxValue}";
            }
            _maxValue = maxValue;
        }
        /// <summary>
        /// Hides rather than closes, so the shared instance survives for the next caller.
        /// </summary>
        private void NumberPanel_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        public void SetPoint(bool visible)
        {
            bt_Point.Text = visible ? "." : "";
        }
        private bool firstNumClick = true;
        /// <summary>
        /// Each activation marks the next digit or point as the start of a new entry. The point
        /// button is enabled outside integer mode and disabled in it.
        /// </summary>
        private void NumberPanel_Activated(object sender, EventArgs e)
        {
            firstNumClick = true;
            bt_Point.Enabled = !_isInteger;
        }
        private void Input(string value)
        {
            StringBuilder sb = new StringBuilder(lb_Input.Text);
            lb_Input.Focus();
            bool keepFirstNumClick = false;
            switch (value)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    {
                        // The first key after activation discards the old text but keeps its sign:
                        // "-3" followed by 4 gives "-4".
                        if (firstNumClick)
                        {
                            if (lb_Input.Text.Contains("-"))
                            {
                                sb = new StringBuilder("-0");
                            }
                            else
                            {
                                sb = new StringBuilder("0");
                            }
                        }
                        // A zero value with no point has its last character replaced, so "0" then
                        // 5 gives "5" rather than "05". A point present means append, so "0." then
                        // 5 gives "0.5".
                        if (double.Parse(sb.ToString()) == 0)
                        {
                            if (sb.ToString().Contains('.'))
                            {
                                sb.Append(value);
                            }
                            else
                            {
                                sb[sb.Length - 1] = value[0];
                            }
                        }
                        else
                        {
                            sb.Append(value);
                        }
                    }
                    break;
                case ".":
                    {
                        if (firstNumClick)
                        {
                            if (lb_Input.Text.Contains("-"))
                            {
                                sb = new StringBuilder("-0");
                            }
                            else
                            {
                                sb = new StringBuilder("0");
                            }
                        }
                        sb.Append(value);
                    }
                    break;
                case "+/-":
                    // Marks this key so the entry stays "first": after "+/-", the next digit still
                    // replaces the text.
                    keepFirstNumClick = true;
                    if (sb[0] == '-')
                    {
                        sb.Remove(0, 1);
                    }
                    else
                    {
                        sb.Insert(0, '-');
                    }
                    break;
                case "C":
                    sb = new StringBuilder("0");
                    break;
                case "OK":
                    {
                        // Clamping example: with range 0 to 100, "150" becomes "100". The clamped
                        // text is also written back to the display below.
                        if (double.Parse(sb.ToString()) < this._minValue)
                            sb = new StringBuilder(_minValue.ToString());
                        if (double.Parse(sb.ToString()) > this._maxValue)
                            sb = new StringBuilder(_maxValue.ToString());
                        GetInputNum?.Invoke(sb.ToString());


                    }
                    break;
                default:
                    break;
            }
            lb_Input.Text = sb.ToString();
            // Every key except "+/-" ends the first-entry state, so later digits append.
            if (!keepFirstNumClick)
            {
                firstNumClick = false;
            }
        }
        private void bt_Num_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            Input(button.Text);
        }
        private void NumberPanel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Codes in these ranges are shifted down by 65248 so they reach the checks below. For
            // example, 65296 − 65248 = 48, which is '0'; 65294 maps to '.' and 65293 to '-'.
            if ((e.KeyChar >= 65296 && e.KeyChar <= 65305) || (e.KeyChar == 65294) || (e.KeyChar == 65293))
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
            if (e.KeyChar == '。')
            {
                e.KeyChar = '.';
            }
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                Input(e.KeyChar.ToString());
            }
            else if (e.KeyChar == '.')
            {
                // Keyboard entry follows the same rule as the button: once a point is shown, no
                // second one is accepted.
                if (bt_Point.Enabled)
                {
                    Input(".");
                }
            }
            else if (e.KeyChar == '-')
            {
                Input("+/-");
            }
            else if (e.KeyChar == '\r')
            {
                Input("OK");
            }
        }

        /// <summary>
        /// Keeps the point button enabled only outside integer mode and while the text has no point
        /// yet. This limits entry to at most one decimal point.
        /// </summary>
        private void lb_Input_TextChanged(object sender, EventArgs e)
        {
            if (_isInteger)
            {
                bt_Point.Enabled = false;
            }
            else
            {
                if (lb_Input.Text.Contains("."))
                {
                    bt_Point.Enabled = false;
                }
                else
                {
                    bt_Point.Enabled = true;
                }
            }
        }
    }
}
