/*
 * Plain data holder for one reading: ids, operator name, time read, wavelength and absorbance, all
 * settable.
 */
using System;

namespace GarreZo.Readers
{
    class Measurement
    {
        public UInt64 MeasurementID { get; set;}
        public UInt64 DosimeterID { get; set; }
        public string OperatorName { get; set; }
        public DateTime TimeRead { get; set; }
        public short Wavelength { get; set; }
        public double Absorbance { get; set; }
    }
}
