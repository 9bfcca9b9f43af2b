/*
 * Maps each UndoStateKey to any value; it adds nothing to Dictionary, so each key holds one value.
 */
using System.Collections.Generic;
using Brametix.Global.Utilities.Collections;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoState : Dictionary<UndoStateKey, object>
    { }
}
