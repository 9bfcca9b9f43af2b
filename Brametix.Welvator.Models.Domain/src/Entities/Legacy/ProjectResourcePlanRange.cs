using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes a project resource plan range.
    /// </summary>
    [DataContract]
    public class ProjectResourcePlanRange
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of ProjectResourcePlanRange.
        /// </summary>
        public ProjectResourcePlanRange()
        {
        }

        /// <summary>
        /// Constructs an instance of ProjectResourcePlanRange with range, start index, current index, and end index.
        /// </summary>
        /// <param name="range"></param>
        /// <param name="startIndex"></param>
        /// <param name="currentIndex"></param>
        /// <param name="endIndex"></param>
        public ProjectResourcePlanRange(ProjectResourcePlanPeriod[] range, int startIndex, int currentIndex, int endIndex)
        {
            // Indices are not checked against the array or each other; Start, Current and End fail
            // on read if they are out of bounds.
            this.Range = range;
            this.CurrentIndex = currentIndex;
            this.EndIndex = endIndex;
            this.StartIndex = startIndex;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the period at the current index.
        /// </summary>
        public ProjectResourcePlanPeriod Current
        {
            // Returns null only when Range is null; an index outside Range still throws
            // IndexOutOfRangeException.
            get
            {
                if (this.Range == null)
                {
                    return (null);
                }
                return (this.Range[this.CurrentIndex]);
            }
        }

        /// <summary>
        /// Gets / sets the current index.
        /// </summary>
        [DataMember]
        public int CurrentIndex { get; set; }

        /// <summary>
        /// Gets the period at the end index.
        /// </summary>
        public ProjectResourcePlanPeriod End
        {
            get
            {
                if (this.Range == null)
                {
                    return (null);
                }
                return (this.Range[this.EndIndex]);
            }
        }

        /// <summary>
        /// Gets / sets the end index.
        /// </summary>
        [DataMember]
        public int EndIndex { get; set; }

        /// <summary>
        /// Gets / sets the range.
        /// </summary>
        [DataMember]
        public ProjectResourcePlanPeriod[] Range { get; set; }

        /// <summary>
        /// Gets the period at the start index.
        /// </summary>
        public ProjectResourcePlanPeriod Start
        {
            get
            {
                if (this.Range == null)
                {
                    return (null);
                }
                return (this.Range[this.StartIndex]);
            }
        }

        /// <summary>
        /// Gets / sets the start index.
        /// </summary>
        [DataMember]
        public int StartIndex { get; set; }

        #endregion
    }
}
