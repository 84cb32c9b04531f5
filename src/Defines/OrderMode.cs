/*
 * Order mode enum with only None defined, at zero, its default.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum OrderMode
    {
        None = 0
    }
}
