using System;

namespace Brametix.Welvator.Models.Domain.Entities
{
    /// <summary>
    /// Both names start null, unlike ElvabexClass, whose names default to empty strings.
    /// </summary>
    [Serializable]
    public class NamedEntity
    {
        private string _systemName;
        private string _displayName;

        public string SystemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
    }
}
