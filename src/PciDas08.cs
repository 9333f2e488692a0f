/*
 * Implements IAdcCard over the MccDaq library for a PCI-DAS08 board. The constructor finds the
 * board or ends the process. The bit and analog methods then read and drive the board's auxiliary
 * digital port and analog inputs. Digital levels are inverted relative to the method names: setBit
 * drives a line low and clearBit drives it high.
 */
using System;
using System.Windows.Forms;
using MccDaq;

namespace GarreZo.Readers
{
    public class PciDas08 : IAdcCard, IDisposable
    {
        private MccBoard pBoard;

        public PciDas08()
        {
            int DaBoardType;

            // Library errors are neither printed nor allowed to stop the program.
            MccService.ErrHandling(ErrorReporting.DontPrint, ErrorHandling.DontStop);

            // Tries board numbers 0 to 99 and keeps the first whose type is nonzero and whose name
            // contains PCI-DAS08; pBoard stays on that board.
            for (var n = 0; n < 100; n++)
            {
                pBoard = new MccBoard(n);
                pBoard.BoardConfig.GetBoardType(out DaBoardType);

                // if it's not "no board" and has "pci-das08" in the name, then we're good to go.
                if (DaBoardType != 0)
                {
                    var s = pBoard.BoardName;

                    if (s.Contains("PCI-DAS08"))
                    {
                        return; // we found our board
                    }
                }
            }
            // No board matched, so the program ends here rather than run on board 99.
            MessageBox.Show("PCI-DAS08 card not found.  Please make sure the board is installed and then run InstaCal so the driver registers the board. Close InstaCal before running this program again.", "Check Board");
            Environment.Exit(1);

        }

        public void Dispose()
        {
            // Each of the four lines is driven low, since setBit outputs Low.
            setBit(0); // CLRSTREAM_N
            setBit(1); // IPULL_N
            setBit(2); // PWRDWN_IPULL_N
            setBit(3); // CLKSTRM_N
        }

        public void setBit(int bit)
        {
            pBoard.DBitOut(DigitalPortType.AuxPort, bit, DigitalLogicState.Low);
        }

        public void clearBit(int bit)
        {
            pBoard.DBitOut(DigitalPortType.AuxPort, bit, DigitalLogicState.High);
        }

        public bool getBit(int bit)
        {
            DigitalLogicState state;

            pBoard.DBitIn(DigitalPortType.AuxPort, bit, out state);
            if (state == DigitalLogicState.Low) // -RD is low true
            {
                return true;
            }
            return false;
        }

        public int getAnalog(int channel)
        {
            int val;
            // Reads a raw count from the channel on the bipolar ±5 V range.
            pBoard.AIn32(channel, Range.Bip5Volts, out val, 0);
            return val;
        }
        public bool getAnalogAsBoolean(int channel)
        {
            int val;
            int THRESHOLD = 3000;

            pBoard.AIn32(channel, Range.Bip5Volts, out val, 0);

            // Any count from 3000 upward reads as false.
            return (val < THRESHOLD);
        }
    }
}
