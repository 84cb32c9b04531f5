/*
 * Serializable class with no members, so it holds no data of its own.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;

    #endregion

    [Serializable]
    public class NetworkInfo
    {
    }
}
