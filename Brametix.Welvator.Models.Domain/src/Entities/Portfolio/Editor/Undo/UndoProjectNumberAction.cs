/*
 * Adds one nullable integer to UndoProjectAction, for project undo steps whose earlier state is a
 * single number.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectNumberAction : UndoProjectAction
    {
        #region Private Fields

        private int? _number;

        #endregion

        #region Public Properties

        public int? Number
        {
            get { return _number; }
            set { _number = value; }
        }

        #endregion 
    }
}
