/*
 * Maps a card name to a new IAdcCard: "PciDas08" builds a PciDas08, and any other name yields
 * null.
 */
namespace GarreZo.Readers
{
    static class IAdcCardFactory
    {
        private static IAdcCard card;

        public static IAdcCard Initialize(string cardName)
        {
            switch (cardName)
            {
                case "PciDas08":
                    card = new PciDas08();
                    return card;

                default:
                    return null;
            }
        }
    }
}
