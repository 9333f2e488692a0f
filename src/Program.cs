using System;
using System.Windows.Forms;

namespace GarreZo.Readers
{
    static class Program
    {
        /// <summary>
        /// Starts the diagnostic form of the reader named by args[0] (EVTARA100 or EVTARA200), with
        /// args[1] as that reader's EEPROM contents.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: GarreZo.Readers.exe EVTARA100|EVTARA200 EEPROM");
                return;
            }

            IAdcCard card = IAdcCardFactory.Initialize("PciDas08");
            char[] eepromData = args[1].ToCharArray();

            if (args[0] == "EVTARA200")
            {
                EVTARA200Reader reader = new EVTARA200Reader(card, eepromData);
                reader.run();
                Application.Run(new EVTARA200Form(reader));
                // Stops the worker, which would otherwise keep the process alive.
                reader.stop();
            }
            else
            {
                EVTARA100Reader reader = new EVTARA100Reader(card, eepromData);
                reader.run();
                Application.Run(new EVTARA100Form(reader));
                reader.stop();
            }

            ((IDisposable)card).Dispose();
        }
    }
}
