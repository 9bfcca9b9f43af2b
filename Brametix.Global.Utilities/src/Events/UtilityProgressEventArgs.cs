/*
 * Carries progress data for an event: an optional total count and a text for a progress bar, both
 * settable after construction, with each constructor filling at most one of them.
 */
using System;

namespace Brametix.Global.Utilities.Events
{
    public sealed class UtilityProgressEventArgs : EventArgs
    {
        #region -| Instance Variables |-

        /// <summary>
        /// Null means no total was given; only the int constructor or the setter assigns one.
        /// </summary>
        private int? _TotalCount = null;
        private string _ProgressBarText = String.Empty;

        #endregion -| Instance Variables |-

        public int? TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; }
        }

        public string ProgressBarText
        {
            get { return _ProgressBarText; }
            set { _ProgressBarText = value; }
        }

        #region -| Constructors |-

        public UtilityProgressEventArgs()
            : base()
        { }

        public UtilityProgressEventArgs(int totalCount)
            : base()
        {
            _TotalCount = totalCount;
        }

        public UtilityProgressEventArgs(string progressBarText)
            : base()
        {
            _ProgressBarText = progressBarText;
        }

        #endregion -| Constructors |-
    }
}
