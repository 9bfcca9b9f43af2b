/*
 * Base type for undo records that need an identifier. The project, plan and link undo types, among
 * others, derive from it and inherit ID, which stays null until set.
 */
using Brametix.Global.Utilities.Collections;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoAction
    {
        #region Private Fields

        private int? _id;

        #endregion

        #region Public Properties

        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion

    }
}
