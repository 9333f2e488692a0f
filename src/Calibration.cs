/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace GarreZo.Readers
{
    class Calibration
    {
    }
}
