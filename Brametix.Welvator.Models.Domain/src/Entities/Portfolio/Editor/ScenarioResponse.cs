/*
 * Carries a scenario operation's result back as serialized text, a ScenarioState and an optional
 * custom error message.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ScenarioResponse
    {
        public string SerializedData { get; set; }

        public ScenarioState State { get; set; }

        public string CustomErrorMessage { get; set; }
    }
}
