/*
 * Base for project-level undo records. It adds a nullable IsDirty flag to the inherited ID, and
 * the note, number, metric and gate-date undo types build on it.
 */
using Brametix.Global.Utilities.Collections;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectAction : UndoAction
    {
        #region Private Fields

        private bool? _isDirty;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets whether the project is dirty.
        /// </summary>
        public bool? IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        #endregion

    }
}
