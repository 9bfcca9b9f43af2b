namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectGateNoteAction : UndoProjectNoteAction
    {
        #region Private Fields

        /// <summary>
        /// The field name differs from the GateNoteUpdated property, and serialisers that read
        /// properties use the property name.
        /// </summary>
        private bool? _gateChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets whether the gate note changed.
        /// </summary>
        public bool? GateNoteUpdated
        {
            get { return _gateChanged; }
            set { _gateChanged = value; }
        }

        #endregion
    }
}
