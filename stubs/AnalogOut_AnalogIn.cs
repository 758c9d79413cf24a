// Stand-in for ME.Test.IO_Link_Adapter.AnalogOut and AnalogIn: gain/offset words for the analog calibration.
// For now they give the neutral words (gain 0x8000, offset 0); the single-wire model computes them.
namespace ME.Test.IO_Link_Adapter
{
    public class AnalogOut
    {
        public void CalcAdjustBipolarVoltage(float refLo, float refMid, float refHi, float measLo, float measMid, float measHi, out ushort adjLower, out ushort adjUpper, out short sineMax)
        {
            adjLower = 0x8000;
            adjUpper = 0x8000;
            sineMax = 0;
        }

        public void CalcAdjustUnipolarVoltage(float refLo, float refHi, float measLo, float measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }

        public void CalcAdjustCompleteCurrent(float refLo, float refHi, float measLo, float measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }

        public void CalcAdjustHigherCurrent(float refLo, float refHi, float measLo, float measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }
    }

    public class AnalogIn
    {
        public void CalcAdjustBipolarVoltage(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }

        public void CalcAdjustUnipolarVoltage(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }

        public void CalcAdjustCompleteCurrent(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }

        public void CalcAdjustHigherCurrent(int nomLo, int nomHi, int measLo, int measHi, out ushort gain, out short offset)
        {
            gain = 0x8000;
            offset = 0;
        }
    }
}
