/*
 * Describes one operation to run against a scenario: the ScenarioAction to take, the target
 * scenario, an optional project, and a map of extra arguments keyed by ScenarioParameter.
 */
using System;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;
using Brametix.Global.Utilities.Collections;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ScenarioRequest
    {
        #region Private Fields

        private ScenarioAction _action;
        private int? _scenarioID;
        private int? _projectID;
        private XmlSerializableDictionary<ScenarioParameter, object> _parameters;

        #endregion

        #region Public Properties
        public ScenarioAction Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public int? ScenarioID
        {
            get { return _scenarioID; }
            set { _scenarioID = value; }
        }

        public int? ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        public XmlSerializableDictionary<ScenarioParameter, object> Parameters
        {
            get
            {
                // The map is created empty on first read, so callers can add parameters without a
                // null check. Assigning null resets it to a new empty map on the next read.
                if (_parameters == null)
                {
                    _parameters = new XmlSerializableDictionary<ScenarioParameter, object>();
                }
                return _parameters;
            }
            set
            {
                _parameters = value;
            }
        }

        #endregion

    }
}
