/*
 * Program and option values used in device preselections; NONE is zero.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum P2K_EO_FCTID_TYPE
    {
        NONE = 0,
        STANDARD,
        LOW_DOSE,
        HIGH_RESOLUTION
    }
}
