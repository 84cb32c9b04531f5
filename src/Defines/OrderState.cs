/*
 * Order state enum; New is zero, so a default value reads New.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum OrderState
    {
        New = 0
    }
}
