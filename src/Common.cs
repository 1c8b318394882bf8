/*
 * Shared static flags: a host-set switch for disabled-box styling and two read-only checks that
 * are computed on every read.
 */
using System.ComponentModel;
using System.Globalization;

namespace PelmeLix
{
    /// <summary>
    /// 公共状态
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 由宿主程序在创建输入框之前设置：禁用时使用深色或浅色背景
        /// </summary>
        public static bool useDisabledStyle = false;

        public static bool IsChineseLang
        {
            // Only the two-letter code is compared, so zh-CN and zh-TW both count.
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh"; }
        }

        /// <summary>
        /// 控件正在由窗体设计器创建
        /// </summary>
        public static bool bDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
