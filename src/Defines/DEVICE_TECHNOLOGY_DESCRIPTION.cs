/*
 * Imaging technologies a device can list in its capabilities, with NONE as zero.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum DEVICE_TECHNOLOGY_DESCRIPTION
    {
        NONE = 0,
        RADIOGRAPHY,
        TOMOGRAPHY
    }
}
