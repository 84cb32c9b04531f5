/*
 * Device appearance kept in device capabilities; an unset value reads NONE.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum DEVICE_APPEARANCE_DESCRIPTION
    {
        NONE = 0,
        STANDARD
    }
}
