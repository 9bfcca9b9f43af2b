/*
 * Stores a single string key and string value for an undo step. Unlike the UndoAction subclasses
 * it has no ID, and both strings are null until set.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoKeyValueAction
    {
        #region Private Fields

        private string _key;
        private string _value;

        #endregion

        #region Public Properties

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion         
    }
}
