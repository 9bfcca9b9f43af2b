using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoBooleanNumberAction : UndoAction
    {
        #region Private Fields

        /// <summary>
        /// Both values are nullable and independent, so either one can be unset while the other
        /// holds a value.
        /// </summary>
        private bool? _bool;
        private int? _number;

        #endregion

        #region Public Properties

        /// <summary>
        /// Get/Set existing boolean property value
        /// </summary>
        public bool? Boolean
        {
            get { return _bool; }
            set { _bool = value; }
        }

        /// <summary>
        /// Get/Set existing number property value
        /// </summary>
        public int? Number
        {
            get { return _number; }
            set { _number = value; }
        }

        #endregion 
    }
}
