/*
 * Shows a modal error box with one OK button and the error icon.
 */
using System.Windows.Forms;

namespace EMUtils
{
    /// <summary>
    /// 提示框
    /// </summary>
    public class EMMsg
    {
        public static void ShowError(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
