/*
 * Kinds of order, numbered from Acquisition at zero in declaration order.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    public enum OrderType
    {
        Acquisition = 0,
        Service,
        QualityCheck,
        GetQualityCheck,
        Report,
        SWUpdate,
        DeviceConfig
    }
}
