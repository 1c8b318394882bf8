/*
 * Builds a demo host form with a speed unit list bound to the shared unit settings, three
 * unit-aware boxes in labelled rows and an Apply button. Picking a unit writes its name into
 * UnitSettingXML.unitSettingParameter.SpeedUnit and saves the settings file at once. Apply passes
 * the whole form to UnitBase.ApplyAllUnitControl, and closing passes it to
 * UnitBase.DisposeAllUnitControl. Main sets Common.useDisabledStyle before the form and its boxes
 * exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeLix.Example
{
    /// <summary>
    /// 示例：宿主程序的部分——速度、功率、时间输入框，速度单位选择，应用
    /// </summary>
    public class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "PelmeLix";
            ClientSize = new Size(380, 170);

            ComboBox speedUnits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(280, 12), Width = 90 };
            foreach (UnitComboxItem item in UnitComobxItems.CutSpeedXYUnitList)
            {
                speedUnits.Items.Add(UnitComobxItems.GetUnitText(item.ValueName, UnitComobxItems.CutSpeedXYUnitList));
            }
            // Set before the handler is attached, so the starting selection saves nothing; a unit
            // not in the list gives FindIndex -1, which selects nothing.
            speedUnits.SelectedIndex = UnitComobxItems.CutSpeedXYUnitList.FindIndex(v => v.ValueName == UnitSettingXML.unitSettingParameter.SpeedUnit);
            speedUnits.SelectedIndexChanged += (sender, e) =>
            {
                // Items were added in list order, so the selected index maps straight back to the
                // list entry.
                UnitSettingXML.unitSettingParameter.SpeedUnit = UnitComobxItems.CutSpeedXYUnitList[speedUnits.SelectedIndex].ValueName;
                UnitSettingXML.SaveFile();
            };
            // Added first, so the form starts in the unit list and not in a box that opens the pad.
            Controls.Add(speedUnits);

            TextBoxWithUnit speed = new TextBoxWithUnit { BoxUnitType = UnitType.CutSpeedXYUnit, ValueReal = 100 };
            TextBoxWithUnit power = new TextBoxWithUnit { BoxUnitType = UnitType.LaserPowerUnit, CanShowUnitText = true, ValueReal = 1500 };
            SpinEditWithUnit time = new SpinEditWithUnit { BoxUnitType = UnitType.TimeUnit, IsInteger = true, ValueReal = 200 };
            AddRow(0, "Cutting speed", speed);
            AddRow(1, "Laser power", power);
            AddRow(2, "Pierce time (ms)", time);

            Button apply = new Button { Text = "Apply", Location = new Point(150, 120) };
            apply.Click += (sender, e) => UnitBase.ApplyAllUnitControl(this);
            Controls.Add(apply);

            FormClosing += (sender, e) => UnitBase.DisposeAllUnitControl(this);
        }

        private void AddRow(int row, string name, Control box)
        {
            Controls.Add(new Label { Text = name, Location = new Point(12, 15 + row * 35), AutoSize = true });
            // Rows are 35 pixels apart: row 2 puts the label at y 85 and the box at y 82.
            box.Location = new Point(150, 12 + row * 35);
            box.Width = 120;
            Controls.Add(box);
        }

        [STAThread]
        public static void Main()
        {
            Common.useDisabledStyle = true;
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
