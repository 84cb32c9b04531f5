/*
 * Enum with only a None value, at zero, which is also its default.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum DataProcessingUnit
    {
        None = 0
    }
}
