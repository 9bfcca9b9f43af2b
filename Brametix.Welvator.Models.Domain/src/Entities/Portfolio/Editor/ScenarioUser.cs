/*
 * Adds an IsEditor flag to User for a scenario's user list. Its implicit constructor runs User's
 * parameterless one, and IsEditor starts false.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;
using System.Diagnostics.CodeAnalysis;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ScenarioUser : User
    {
        #region Private Fields

        private bool _isEditor;

        #endregion

        #region Public Properties

        public bool IsEditor
        {
            get { return _isEditor; }
            set { _isEditor = value; }
        }

        #endregion
    }
}
