/*
 * Holds a list of original integer values for an undo step. The list is null until assigned and is
 * not created on read.
 */
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    [Serializable]
    public class UndoListAction
    {
        #region Private Fields

        private List<int> _originalValues;

        #endregion

        #region Public Properties

        public List<int> OriginalValues
        {
            get { return _originalValues; }
            set { _originalValues = value; }
        }

        #endregion

    }
}
