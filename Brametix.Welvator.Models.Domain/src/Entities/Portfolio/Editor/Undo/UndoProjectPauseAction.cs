/*
 * Extends UndoPlanAction with nullable pause start, pause end and project end dates, alongside the
 * inherited Plans map and PlanShift.
 */
using System;
using Brametix.Global.Utilities.Collections;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectPauseAction : UndoPlanAction
    {
        #region Public Properties
        public DateTime? PauseStartDate { get; set; }
        public DateTime? PauseEndDate { get; set; }
        public DateTime? ProjectEndDate { get; set; }

        #endregion

    }
}
