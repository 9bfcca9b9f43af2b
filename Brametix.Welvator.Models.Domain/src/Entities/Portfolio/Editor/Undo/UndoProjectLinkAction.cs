/*
 * Describes one link between two projects for an undo step: the left and right project IDs, the
 * link type, and a separate updated flag for each side. It derives directly from UndoAction, not
 * UndoProjectAction, so it has no IsDirty flag.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectLinkAction : UndoAction
    {
        #region Private Fields

        private int? _leftProjectID;
        private int? _rightProjectID;
        private int? _linkTypeID;
        /// <summary>
        /// Each side has its own flag, so the two linked projects are marked independently of each
        /// other.
        /// </summary>
        private bool? _isLeftUpdated;
        private bool? _isRightUpdated;

        #endregion

        #region Public Properties

        public int? LeftProjectID
        {
            get { return _leftProjectID; }
            set { _leftProjectID = value; }
        }

        public int? RightProjectID
        {
            get { return _rightProjectID; }
            set { _rightProjectID = value; }
        }

        public int? LinkTypeID
        {
            get { return _linkTypeID; }
            set { _linkTypeID = value; }
        }

        public bool? IsLeftUpdated
        {
            get { return _isLeftUpdated; }
            set { _isLeftUpdated = value; }
        }

        public bool? IsRightUpdated
        {
            get { return _isRightUpdated; }
            set { _isRightUpdated = value; }
        }

        #endregion 
    }
}
