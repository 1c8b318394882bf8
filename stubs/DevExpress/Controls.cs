/*
 * Stand-in for DevExpress's WinForms editors (SimpleButton, LabelControl, PanelControl), which no
 * registry serves. Only the members PelmeLix's NumberPanel calls, built on plain Windows Forms
 * controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// DevExpress's LabelAutoSizeMode also has Default and Horizontal; this stub offers only None
    /// and Vertical.
    /// </summary>
    public enum LabelAutoSizeMode
    {
        None,
        Vertical,
    }

    public class SimpleButton : Button
    {
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private BorderStyles borderStyle;

        public LabelControl()
        {
            Appearance.Changed += (sender, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Vertical keeps the width and fits the height to the wrapped text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; FitHeight(); }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.Simple
                    ? System.Windows.Forms.BorderStyle.FixedSingle
                    : System.Windows.Forms.BorderStyle.None;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                Size proposed = new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue);
                Height = TextRenderer.MeasureText(Text, Font, proposed, TextFormatFlags.WordBreak).Height
                    + Padding.Vertical + (Height - ClientSize.Height);
            }
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null)
            {
                Font = Appearance.Font;
            }
            if (Appearance.Options.UseTextOptions)
            {
                TextAlign = Appearance.TextOptions.HAlignment == HorzAlignment.Far
                    ? ContentAlignment.MiddleRight
                    : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance.Changed += (sender, e) =>
            {
                if (Appearance.Options.UseBackColor)
                {
                    BackColor = Appearance.BackColor;
                }
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// DevExpress's BorderStyles has more values, such as Default, Flat and Style3D; this stub has
    /// only NoBorder and Simple.
    /// </summary>
    public enum BorderStyles
    {
        NoBorder,
        Simple,
    }
}
