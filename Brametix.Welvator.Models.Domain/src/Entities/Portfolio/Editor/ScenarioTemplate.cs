/*
 * Lists a scenario template's ID, name and boolean flags. Each flag is nullable, so null means the
 * value was not supplied rather than false.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ScenarioTemplate
    {
        #region Public Properties

        public int? ID { get; set; }

        public string Name { get; set; }

        public bool? IsPublic { get; set; }

        public bool? InUse { get; set; }

        public bool? IsRankingMode { get; set; }

        public bool? HasRankingSortConditions { get; set; }

        public bool? HasMetricFilters { get; set; }

        public bool? IsFavorite { get; set; }

        #endregion

    }
}
