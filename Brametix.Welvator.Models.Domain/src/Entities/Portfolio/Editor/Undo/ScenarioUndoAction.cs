/*
 * Records one undoable step for a scenario: the scenario it belongs to, its undo and action IDs, a
 * name, and its payload as a string in Data. It does not derive from UndoAction, so it keeps its
 * own ID fields, and all of them are null until set.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class ScenarioUndoAction
    {
        #region Private Fields

        private int? _scenarioID;
        private int? _undoID;
        private int? _actionID;
        private string _name;
        private string _data;

        #endregion

        #region Public Properties

        public int? ScenarioID
        {
            get { return _scenarioID; }
            set { _scenarioID = value; }
        }

        public int? UndoID
        {
            get { return _undoID; }
            set { _undoID = value; }
        }

        public int? ActionID
        {
            get { return _actionID; }
            set { _actionID = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        #endregion
    }
}
