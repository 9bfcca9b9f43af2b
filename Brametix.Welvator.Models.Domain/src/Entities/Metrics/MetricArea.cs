/*
 * Bit flags for metric areas; Planning, value one, is the only bit.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    [Flags]
    public enum MetricArea
    {
        Planning = 0x0001,
    }
}
