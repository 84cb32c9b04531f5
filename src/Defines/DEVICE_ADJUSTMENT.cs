/*
 * Kind of adjustment an adjust data set describes; NONE is the zero default.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum DEVICE_ADJUSTMENT
    {
        NONE = 0,
        GEOMETRY
    }
}
