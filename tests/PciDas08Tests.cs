using System;
using System.Diagnostics;
using Xunit;

namespace GarreZo.Readers.Tests
{
    public class PciDas08Tests
    {
        [Fact]
        public void InitializeFindsThePciDas08AndReadsItsAnalogInput()
        {
            // The PCI-DAS08 is installed as board 3, behind another board at 0, so the lookup must
            // search past board 0.
            IAdcCard card = Board.Card("board0=PCI-DIO24\nboard3=PCI-DAS08\nain0=1234\n");

            Assert.Equal(1234, card.getAnalog(0));
            Assert.Null(IAdcCardFactory.Initialize("PciDas16"));
        }

        [Fact]
        public void WithoutThePciDas08TheProgramEndsAfterItsMessage()
        {
            Board.Write("board0=PCI-DIO24\nain0=2048\n");
            var start = new ProcessStartInfo("mono", "GarreZo.Readers.exe EVTARA100 RA-10000172.0600660")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process program = Process.Start(start))
            {
                // Answers the "Check Board" message as a user would.
                var answer = new ProcessStartInfo("timeout",
                    "10 xdotool search --sync --name \"Check Board\" key --window %1 Return") { UseShellExecute = false };
                Process.Start(answer).WaitForExit();
                // No reader may drive the card's lines once the card is known to be missing.
                Assert.Equal("", program.StandardOutput.ReadToEnd());
                program.WaitForExit();
                Assert.NotEqual(0, program.ExitCode);
            }
        }
    }
}
