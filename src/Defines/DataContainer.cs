/*
 * Serializable class with no members, so its instances carry no data.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    #region usings

    using System;

    #endregion

    [Serializable]
    public class DataContainer
    {
    }
}
