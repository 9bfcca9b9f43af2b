/*
 * Extends UndoProjectNoteAction with a decision string and a reason ID. Through the inheritance
 * chain, one record holds ID, IsDirty, Note, Decision and ReasonID.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectGateDecisionAction : UndoProjectNoteAction
    {
        #region Private Fields

        private string _decision;
        private int? _reasonID;

        #endregion

        #region Public Properties

        public string Decision
        {
            get { return _decision; }
            set { _decision = value; }
        }
        public int? ReasonID
        {
            get { return _reasonID; }
            set { _reasonID = value; }
        }

        #endregion 
    }
}
