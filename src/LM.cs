/*
 * Looks up UI texts by keys of the form "FormName.ChineseText" and applies a language-dependent
 * font and tooltips to a whole control tree. GTT picks the English entry only when the UI is not
 * Chinese and the key has one; otherwise it returns the part after the first dot.
 * SetAllControlFontAndTips recurses with the root control's Name as the form name throughout, so
 * every tooltip key is "RootName.ControlName", whatever the nesting depth.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelmeLix;

namespace EMTranslation
{
    /// <summary>
    /// 界面语言：键为 "窗体名.中文文本"
    /// </summary>
    public class LM
    {
        public static LM Inst = new LM();

        private static readonly Dictionary<string, string> EnglishTexts = new Dictionary<string, string>
        {
            { "FormMain.最小值", "Min" },
            { "FormMain.最大值", "Max" },
            { "NumberPanel.清除", "Clear" },
            { "NumberPanel.正负号", "Change sign" },
        };

        /// <summary>
        /// 提示：键为 "窗体名.控件名"，值为文本的键
        /// </summary>
        private static readonly Dictionary<string, string> Tips = new Dictionary<string, string>
        {
            { "NumberPanel.bt_clear", "NumberPanel.清除" },
            { "NumberPanel.bt_sign", "NumberPanel.正负号" },
        };

        /// <summary>
        /// One tooltip component serves every control of every form.
        /// </summary>
        private static readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// 中文界面返回 '.' 之后的文本，其他语言返回对应的英文，没有时同样返回 '.' 之后的文本
        /// </summary>
        public string GTT(string key)
        {
            string text;
            if (!Common.IsChineseLang && EnglishTexts.TryGetValue(key, out text))
            {
                return text;
            }
            // "FormMain.Inch" has no English entry, so it gives "Inch"; a key without a dot gives
            // IndexOf -1 and so the whole key.
            return key.Substring(key.IndexOf('.') + 1);
        }

        /// <summary>
        /// 控件及其所有子控件使用当前语言的字体（大小和样式不变）和提示
        /// </summary>
        public static void SetAllControlFontAndTips(Control control)
        {
            SetControlFontAndTips(control, control.Name);
        }

        private static void SetControlFontAndTips(Control control, string formName)
        {
            string family = Common.IsChineseLang ? "宋体" : "Microsoft Sans Serif";
            control.Font = new Font(family, control.Font.Size, control.Font.Style);

            string tipKey;
            if (Tips.TryGetValue(formName + "." + control.Name, out tipKey))
            {
                toolTip.SetToolTip(control, Inst.GTT(tipKey));
            }

            foreach (Control child in control.Controls)
            {
                SetControlFontAndTips(child, formName);
            }
        }
    }
}
