/*
 * Groups the two adjustment enums: which offset a value applies to, and which adjustment function
 * to run.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public static class AdjustmentDefines
    {
        public enum ADJUSTMENT_PARAMS
        {
            OFFSET_X = 0,
            OFFSET_Y
        }

        public enum ADJUSTMENT_FUNCTION
        {
            NONE = 0,
            MEASURE
        }
    }
}
