/*
 * Adds a date and a phase ID to UndoProjectAction. One record therefore carries the inherited ID
 * and IsDirty plus the gate's date and phase, each of them nullable.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectGateDateAction : UndoProjectAction
    {
        #region Private Fields

        private DateTime? _date;
        private int? _phaseID;

        #endregion

        #region Public Properties

        public DateTime? Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public int? PhaseID
        {
            get { return _phaseID; }
            set { _phaseID = value; }
        }

        #endregion 
    }
}
