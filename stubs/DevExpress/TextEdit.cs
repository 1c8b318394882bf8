/*
 * Stand-in for DevExpress's WinForms editors (TextEdit, SpinEdit and their properties), which no
 * registry serves. Only the members PelmeLix calls, built on a plain TextBox held inside: Mono's
 * TextBox constructor sets the virtual ForeColor, which UnitBase overrides, so no editor derives
 * from TextBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : Control
    {
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };

        public TextEdit()
        {
            Controls.Add(box);
            box.TextChanged += (sender, e) => OnTextChanged(e);
            box.KeyPress += (sender, e) => OnKeyPress(e);
            box.LostFocus += (sender, e) => OnLostFocus(e);
            Properties.Appearance.Changed += (sender, e) => ApplyAppearance();
            Properties.AppearanceDisabled.Changed += (sender, e) => ApplyAppearance();
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public override string Text
        {
            get { return box.Text; }
            set
            {
                if (box.Text != (value ?? ""))
                {
                    box.Text = value;
                }
            }
        }

        public virtual object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public int SelectionStart
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            box.ForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyAppearance();
            base.OnEnabledChanged(e);
        }

        private void ApplyAppearance()
        {
            bool far = Properties.Appearance.Options.UseTextOptions
                && Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far;
            box.TextAlign = far ? HorizontalAlignment.Right : HorizontalAlignment.Left;

            if (!Enabled && !Properties.AppearanceDisabled.BackColor.IsEmpty)
            {
                box.BackColor = Properties.AppearanceDisabled.BackColor;
            }
            else
            {
                box.ResetBackColor();
            }
        }
    }

    /// <summary>
    /// DevExpress's SpinEdit has spin buttons and MinValue, MaxValue and Increment in its
    /// RepositoryItemSpinEdit properties; this stub is a plain text field with none of them.
    /// </summary>
    public class SpinEdit : TextEdit
    {
        /// <summary>
        /// A numeric mask such as "f2" shows a number set from code with that many decimals; the
        /// same text set again, as typed, is left as it is.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                decimal number;
                string mask = Properties.Mask.EditMask;
                if (value != base.Text && !string.IsNullOrEmpty(mask) && decimal.TryParse(value, out number))
                {
                    value = number.ToString(mask);
                }
                base.Text = value;
            }
        }

        public virtual decimal Value
        {
            get
            {
                decimal number;
                decimal.TryParse(Text, out number);
                return number;
            }
            set { Text = value.ToString(); }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public MaskProperties Mask { get; } = new MaskProperties();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        /// <summary>
        /// DevExpress's MaskProperties also has MaskType, which decides whether and how EditMask
        /// applies; this stub has no MaskType, and only SpinEdit's Text setter reads EditMask, as a
        /// decimal format.
        /// </summary>
        public string EditMask { get; set; } = "";
    }
}
