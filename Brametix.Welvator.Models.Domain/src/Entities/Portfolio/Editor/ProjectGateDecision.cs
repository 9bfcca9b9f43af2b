/*
 * Records one project's gate decision: the project ID and name, a reason ID, the decision as text,
 * whether a conditional go applies and the condition text. Each property reads or writes its field
 * directly, with no checks.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ProjectGateDecision
    {
        #region Fields

        private int? _projectID;
        private string _projectName;
        /// <summary>
        /// Nullable ID only; the reason itself is not resolved here.
        /// </summary>
        private int? _reasonID;
        /// <summary>
        /// Nullable bool, so there are three states: true, false and not set.
        /// </summary>
        private bool? _hasConditionalGo;
        /// <summary>
        /// A string, not an enum, so any text is accepted.
        /// </summary>
        private string _gateDecision;
        /// <summary>
        /// Independent of HasConditionalGo; text can be set while that flag is false or null.
        /// </summary>
        private string _conditions;

        #endregion

        #region Properties

        public int? ProjectID
        {
            get
            {
                return _projectID;
            }

            set
            {
                _projectID = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return _projectName;
            }

            set
            {
                _projectName = value;
            }
        }

        public int? ReasonID
        {
            get
            {
                return _reasonID;
            }

            set
            {
                _reasonID = value;
            }
        }

        public bool? HasConditionalGo
        {
            get
            {
                return _hasConditionalGo;
            }

            set
            {
                _hasConditionalGo = value;
            }
        }

        public string GateDecision
        {
            get
            {
                return _gateDecision;
            }

            set
            {
                _gateDecision = value;
            }
        }

        public string Conditions
        {
            get
            {
                return _conditions;
            }

            set
            {
                _conditions = value;
            }
        }

        #endregion
    }
}
