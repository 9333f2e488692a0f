namespace GarreZo.Readers
{
    /// <summary>
    /// An analog-to-digital card with aux output and input lines, as the readers use it.
    /// </summary>
    public interface IAdcCard
    {
        void setBit(int bit);
        void clearBit(int bit);
        bool getBit(int bit);
        int getAnalog(int channel);
    }
}
