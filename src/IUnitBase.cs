/*
 * Declares the contract a control fulfils to show a unit-bearing value, with setters for text,
 * color, font and numeric bounds, and lists the unit kinds.
 */
using System;

namespace PelmeLix
{
    public interface IUnitBase
    {
        /// <summary>
        /// Settable, so the associated UnitBase can be assigned or replaced after the implementer
        /// exists.
        /// </summary>
        UnitBase unitBase
        {
            get;
            set;
        }
       
        /// <summary>
        /// Read-only here; only the implementer decides this state.
        /// </summary>
        bool IsRedState
        {
            get;
        }       

        void ChangeForeColor(System.Drawing.Color color);
        void ChangeFont(System.Drawing.Font font);
        void ChangeText(string text);
        void UpdateValue(string text);
        /// <summary>
        /// Sets both bounds at once, while SetMin and SetMax change one each.
        /// </summary>
        void SetMinMax(double min, double max);
        void SetMin(double min);
        void SetMax(double max);
        /// <summary>
        /// Uses the EventHandler signature, so it can subscribe directly to a control's LostFocus
        /// event.
        /// </summary>
        void Control_LostFocus(System.Object sender, System.EventArgs e);

    }

    
    /// <summary>
    /// Members have no explicit values, so they number from zero in declaration order.
    /// </summary>
    public enum UnitType
    {
        NormalUnit,
        SeepdNotStaticLimitUnit,
        AccNotStaticLimitUnit,
        TimeUnit,
        DistanceUnit,
        AirPressureUnit,
        DutyUnit,
        GrooveRangUnit,
        SpotSizeUnit,
        LimitUnit,
        FrequencyUnit,
        LaserPowerUnit,
        AccXYUnit,
        AccForXUnit,
        AccForYUnit,
        AccForZUnit,
        CutSpeedXYUnit,
        CutSpeedForXUnit,
        CutSpeedForYUnit,
        CutSpeedForZUnit,
        CutHeightUnit,
        PositionForX,
        PositionForY,
        PositionForZ,
        PositionForF,
        FocusPosUnit,
        PiercingHeightUnit,
    }
}
