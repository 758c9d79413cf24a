// Stand-in for ME.Test.IO_Link_Adapter.AnalogOut and AnalogIn: gain/offset words for the analog calibration, in the
// encoding the simulated module applies (Pruefstand_SW.cs): corrected = value * gain / 0x8000 + offset.
// AnalogOut: the output setpoint in mV or µA is corrected so that the measured output meets the reference.
// AnalogIn: the measured RAW counts are corrected onto the nominal counts.
using System;

namespace ME.Test.IO_Link_Adapter
{
    public class AnalogOut
    {
        public void CalcAdjustBipolarVoltage(float refLo, float refMid, float refHi, float measLo, float measMid, float measHi, out ushort adjLower, out ushort adjUpper, out short sineMax)
        {
            adjLower = Gain((measMid - measLo) / (refMid - refLo));
            adjUpper = Gain((measHi - measMid) / (refHi - refMid));
            sineMax = (short)Math.Round(refMid - measMid * (refHi - refLo) / (measHi - measLo));
        }

        public void CalcAdjustUnipolarVoltage(float refLo, float refHi, float measLo, float measHi, out ushort gain, out short offset)
        {
            double steigung = (measHi - measLo) / (refHi - refLo);
            gain = Gain(steigung);
            offset = (short)Math.Round(refLo - measLo / steigung);
        }

        public void CalcAdjustCompleteCurrent(float refLo, float refHi, float measLo, float measHi, out ushort gain, out short offset)
        {
            CalcAdjustUnipolarVoltage(refLo, refHi, measLo, measHi, out gain, out offset);
        }

        public void CalcAdjustHigherCurrent(float refLo, float refHi, float measLo, float measHi, out ushort gain, out short offset)
        {
            CalcAdjustUnipolarVoltage(refLo, refHi, measLo, measHi, out gain, out offset);
        }

        /// <summary>The gain word that undoes the measured slope.</summary>
        static ushort Gain(double steigung)
        {
            return (ushort)Math.Round(0x8000 / steigung);
        }
    }

    public class AnalogIn
    {
        public void CalcAdjustBipolarVoltage(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            double steigung = (double)(nomHi - nomLo) / (measHi - measLo);
            gain = (ushort)Math.Round(steigung * 0x8000);
            offset = (short)Math.Round(nomLo - measLo * steigung);
        }

        public void CalcAdjustUnipolarVoltage(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            CalcAdjustBipolarVoltage(nomLo, nomHi, measLo, measHi, out gain, out offset);
        }

        public void CalcAdjustCompleteCurrent(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            CalcAdjustBipolarVoltage(nomLo, nomHi, measLo, measHi, out gain, out offset);
        }

        public void CalcAdjustHigherCurrent(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            CalcAdjustBipolarVoltage(nomLo, nomHi, measLo, measHi, out gain, out offset);
        }
    }
}
