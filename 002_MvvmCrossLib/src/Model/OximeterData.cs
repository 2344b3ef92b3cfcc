/*
 * Holds one oximeter reading (SpO2, pulse and PI) as strings with the default "0". It formats the
 * reading as text and compares readings by value.
 */
using MvvmCross.ViewModels;

namespace MvvmCrossLib.Model
{
    public class OximeterData
    {
        public string BpmValue { get; set; } = "0";
        public string SpoValue { get; set; } = "0";
        public string PiValue { get; set; } = "0";
        public int InnerDeviceId { get; set; }

        public override string ToString()
        {
            return "SpO2: " + SpoValue + " BPM: " + BpmValue + " PI: " + PiValue;
        }

        /// <summary>
        /// Compares the three reading strings with ordinal Equals and ignores InnerDeviceId. A null
        /// argument gives false.
        /// </summary>
        public bool IsSame(OximeterData obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj.BpmValue.Equals(BpmValue) && obj.SpoValue.Equals(SpoValue) && obj.PiValue.Equals(PiValue);
        }

        /// <summary>
        /// Matches what ToString gives for a new instance whose three values are still "0".
        /// </summary>
        public static string ToStringDefaultValue()
        {
            return "SpO2: 0 BPM: 0 PI: 0";
        }
    }
}
