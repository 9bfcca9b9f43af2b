/*
 * Extends UndoAction with a map from integer keys to booleans and an optional PlanShift. Plans is
 * null until assigned.
 */
using System;
using Brametix.Global.Utilities.Collections;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    [Serializable]
    public class UndoPlanAction : UndoAction
    {
        #region Public Properties
        public XmlSerializableDictionary<int, bool> Plans { get; set; }
        public int? PlanShift { get; set; }

        #endregion

    }
}
