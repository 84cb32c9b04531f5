/*
 * Quality check type enum with only None defined, at zero.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum QualityCheckType
    {
        None = 0
    }
}
