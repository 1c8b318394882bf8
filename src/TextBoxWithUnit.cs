/*
 * Wraps a DevExpress text editor as a numeric entry box whose unit conversion, limits and key
 * handling are delegated to a shared UnitBase, and which can pop up a global on-screen number
 * panel. When the box gains focus it re-parses its text, loads the panel with the unit type,
 * range, formatted current value and rounding count, places the panel beside the box so it stays
 * on the primary screen, and registers itself as the panel's receiver. When the panel returns a
 * number, the box pushes the panel text into unitBase, hides the panel and raises Validated. Text
 * edits made directly in the box reach unitBase through OnTextChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

using EMUtils;
using EMLoggerOp;
using EMTranslation;

using EMParameter;
using EMParameter.AuxiliaryConfig;

namespace PelmeLix
{
    public class TextBoxWithUnit : TextEdit, IUnitBase
    {
        /// <summary>
        /// Defaults to true, so every box opens the number panel on focus unless this is switched
        /// off.
        /// </summary>
        public bool UseNumberPanel { get; set; } = true;

        public TextBoxWithUnit()
            : base()
        {

            // Must exist before InitializeComponent wires the handlers, since each of them
            // forwards to unitBase.
            unitBase = new UnitBase(this, false);
            this.InitializeComponent();

            // Picks the disabled background from the theme setting: dark gray for dark style,
            // otherwise light gray.
            if (Common.useDisabledStyle)
            {
                if (AuxiliaryParaConfig.auxiliaryParaConfig.auxiliaryParameter.bDarkStyle)
                {
                    this.Properties.AppearanceDisabled.BackColor = Color.FromArgb(38, 38, 38);
                }
                else
                {
                    this.Properties.AppearanceDisabled.BackColor = Color.FromArgb(240, 240, 240);
                }
               
            }

            if (Common.bDesignMode)
                return;

        }

        public UnitBase unitBase { get; set; }

        public bool IsRedState
        {
            get
            {
                return unitBase.IsRedState;
            }
        }

        public UnitType BoxUnitType
        {
            get { return unitBase.BoxUnitType; }
            set
            {
                unitBase.BoxUnitType = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid and not serialized, so text set at design time is not
        /// kept; the value is expected to come through ValueReal or UpdateValue.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                base.EditValue = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Max
        {
            get
            {
                return unitBase.Max;
            }
            set
            {
                unitBase.Max = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Min
        {
            get
            {
                return unitBase.Min;
            }
            set
            {
                unitBase.Min = value;
            }
        }

        public double DiffShowRed
        {
            get
            {
                return unitBase.DiffShowRed;
            }
            set
            {
                unitBase.DiffShowRed = value;
            }
        }

        public bool UseDiffRed
        {
            get
            {
                return unitBase.UseDiffRed;
            }
            set
            {
                unitBase.UseDiffRed = value;
            }
        }

        public bool IsInteger
        {
            get
            {
                return unitBase.IsInteger;
            }
            set
            {
                unitBase.IsInteger = value;
            }
        }

        public bool CanShowUnitText
        {
            get
            {
                return unitBase.CanShowUnitText;
            }
            set
            {
                unitBase.CanShowUnitText = value;
            }
        }

        public double ValueReal
        {
            get
            {
                return unitBase.ValueReal;
            }
            set
            {
                unitBase.ValueReal = value;
            }
        }

        public int ForcedRoundNum
        {
            get
            {
                return unitBase.ForcedRoundNum;
            }
            set
            {
                unitBase.ForcedRoundNum = value;
            }
        }

        public bool NeedRestartCoreAfterSet
        {
            get
            {
                return unitBase.NeedRestartCoreAfterSet;
            }
            set
            {
                unitBase.NeedRestartCoreAfterSet = value;
            }
        }

        #region 初始化

        /// <summary>
        /// Right-aligns the text, as numbers usually are, before wiring the focus, key and enabled
        /// events to their unitBase forwarders.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Properties.Appearance.Options.UseTextOptions = true;
            this.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.EnabledChanged += new System.EventHandler(this.TextBoxWithUnit_EnabledChanged);
            this.Enter += new System.EventHandler(this.TextBoxWithUnit_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxWithUnit_KeyPress);
            this.LostFocus += new System.EventHandler(this.Control_LostFocus);
            this.ResumeLayout(false);
        }
        
        #endregion

        #region 转发

        public void ChangeForeColor(Color color)
        {
            this.ForeColor = color;
        }

        public void ChangeFont(Font font)
        {
            this.Font = font;
        }

        public void ChangeText(string text)
        {
            this.Text = text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            unitBase.Text = this.Text;
            base.OnTextChanged(e);
        }

        public string ToMinMaxString()
        {
            return unitBase.ToMinMaxString();
        }

        public void SetMinMax(double min,double max)
        {
            unitBase.SetMinMax(min, max);
        }

        public void SetMin(double min)
        {
            unitBase.SetMin(min);
        }

        public void SetMax(double max)
        {
            unitBase.SetMax(max);
        }

        public void LogUnitError(string errMsg)
        {
            unitBase.LogUnitError(errMsg);
        }

        private void TextBoxWithUnit_EnabledChanged(object sender, EventArgs e)
        {
            unitBase.UnitBase_EnabledChanged(sender, e, this.Enabled);
        }

        private void TextBoxWithUnit_Enter(object sender, EventArgs e)
        {
            unitBase.UnitBase_Enter(sender, e);
            // Re-parsing the current text on entry makes ValueReal match what is displayed before
            // it is handed to the panel.
            UpdateValue(Text);

            if (UseNumberPanel)
            {
                int forceRoundNum = ForcedRoundNum;
                // forceRoundNum goes by ref into the formatting call, and C# evaluates arguments
                // left to right, so the count passed as the next argument already carries any
                // change the formatter made.
                NumberPanel.GlobalNumberPanel.SetValue(BoxUnitType, Min, Max, UnitComboxTranslation.ValueToTextForUser(BoxUnitType, ValueReal, false, ref  forceRoundNum), forceRoundNum, IsInteger);

                NumberPanel.GlobalNumberPanel.StartPosition = FormStartPosition.Manual; //窗体的位置由Location属性决定

                // Screen coordinates of the box's top-left corner, used to place the panel, which
                // is positioned in screen space.
                Point controlPoint = this.PointToScreen(new Point(0, 0));

                // Only the primary monitor's size is checked, so a box on another monitor is
                // placed as if measured against the primary screen.
                int maxScreenWidth = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
                int maxScreenHeight = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;
                int screenShowX = 0;
                // If the panel fits to the right it is left-aligned with the box; otherwise their
                // right edges are aligned. Example: box at X = 1800, width 100, panel width 300,
                // screen 1920: 1800 + 300 is not below 1920, so X = 1800 + 100 - 300 = 1600.
                if (controlPoint.X + NumberPanel.GlobalNumberPanel.Width < maxScreenWidth)
                {
                    screenShowX = controlPoint.X;
                }
                else
                {
                    screenShowX = controlPoint.X + Width - NumberPanel.GlobalNumberPanel.Width;
                }

                int screenShowY = 0;
                // The panel goes below the box when it fits, otherwise above it. Example: box at Y
                // = 900, height 30, panel height 400, screen 1080: 930 + 400 exceeds 1080, so Y =
                // 900 - 400 = 500.
                if (controlPoint.Y + Height + NumberPanel.GlobalNumberPanel.Height < maxScreenHeight)
                {
                    screenShowY = controlPoint.Y + Height;
                }
                else
                {
                    screenShowY = controlPoint.Y - NumberPanel.GlobalNumberPanel.Height;
                }


                NumberPanel.GlobalNumberPanel.Location = new Point(screenShowX, screenShowY);
                NumberPanel.GlobalNumberPanel.Show();

                // Plain assignment replaces the panel's previous receiver, so only the box entered
                // last gets the next number.
                NumberPanel.GlobalNumberPanel.GetInputNum = NumberPanel_GetInputNum;
            }

        }

        public void Control_LostFocus(object sender, EventArgs e)
        {
            unitBase.UnitBase_LostFocus(sender, e);
        }

        private void TextBoxWithUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            unitBase.UnitBase_KeyPress(sender, e, this);
        }

        public void UpdateValue(string text)
        {
            unitBase.UpdateValue(text);
        }

        #endregion

     

        /// <summary>
        /// The argument is ignored; the number is read from the panel's ShowText, hiding the panel
        /// closes it, and raising Validated lets listeners treat the panel entry like a finished
        /// manual edit.
        /// </summary>
        void NumberPanel_GetInputNum(string obj)
        {
            UpdateValue(NumberPanel.GlobalNumberPanel.ShowText);
            NumberPanel.GlobalNumberPanel.Hide();
            this.OnValidated(new EventArgs());
        }
    }
}
