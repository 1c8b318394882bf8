/*
 * Plain data holders for unit handling. UnitComboxItem pairs one unit's names and default decimal
 * places with a text-to-value parser and a value-to-text formatter. UnitComboxDefaultValues
 * carries limits, a difference threshold and error callbacks.
 */
using System;

namespace PelmeLix
{
    public class UnitComboxItem
    {
        public string ValueName { get; set; }
        public string CNName { get; set; }
        public string CNNameFull { get; set; }
        public string ENName { get; set; }
        public int RoundNum { get; set; }
        public Func<string, double> TextToValue;
        public Func<double, int, string> ValueToText;
    }

    public class UnitComboxDefaultValues
    {
        public bool IsStaticLimit
        { get; set; } = false;
        public double Min { get; set; } = double.MinValue;
        public double Max { get; set; } = double.MaxValue;
        public double DiffShowRed
        {
            get;set;
        } = 0.01;
        public Action<UnitBase> TextToValueError;
        public Action<UnitBase> ValueToTextError;
    }
}
