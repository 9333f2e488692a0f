using Xunit;

namespace GarreZo.Readers.Tests
{
    public class PciDas08Tests
    {
        [Fact]
        public void InitializeFindsThePciDas08AndReadsItsAnalogInput()
        {
            IAdcCard card = Board.Card("board0=PCI-DIO24\nboard3=PCI-DAS08\nain0=1234\n");

            Assert.Equal(1234, card.getAnalog(0));
            Assert.Null(IAdcCardFactory.Initialize("PciDas16"));
        }
    }
}
