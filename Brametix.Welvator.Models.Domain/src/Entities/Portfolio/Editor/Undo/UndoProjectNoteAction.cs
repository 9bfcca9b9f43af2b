/*
 * Adds a note string to UndoProjectAction. The gate note and gate decision undo types derive from
 * it and inherit Note, which is null until set.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectNoteAction : UndoProjectAction
    {
        #region Private Fields

        private string _note;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the note.
        /// </summary>
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        #endregion
    }
}
