/*
 * Adds one nullable Boolean to UndoListAction, so an undo step can carry both the integer list and
 * a flag.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoListBooleanAction : UndoListAction
    {
        #region Private Fields

        private bool? _boolean;

        #endregion

        #region Public Properties

        public bool? Boolean
        {
            get { return _boolean; }
            set { _boolean = value; }
        }

        #endregion 
    }
}
