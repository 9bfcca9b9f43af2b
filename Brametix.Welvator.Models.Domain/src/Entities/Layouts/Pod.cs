using System;

using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Layouts
{
    /// <summary>
    /// Represents an Pods for a layout
    /// </summary>
    public class Pod
    {
        #region Properties

        /// <summary>
        /// Gets or sets name for pane
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets id for pod
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets id for layout
        /// </summary>
        public int LayoutId { get; set; }

        /// <summary>
        /// Gets or sets id for control that is assigned to this pane
        /// </summary>
        public int? ControlId { get; set; }

        /// <summary>
        /// Gets or sets id for control type which is assigned to this pane
        /// </summary>
        public int? ControlTypeId { get; set; }

        /// <summary>
        /// Gets or sets x position of the pod
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Gets or sets y position of the pod
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// Gets or sets height for the pane
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets width for the pane
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets style for the pane
        /// </summary>
        public string Style { get; set; }

        /// <summary>
        /// Gets or sets action for the pane
        /// </summary>
        public ActionFlag Action { get; set; }

        /// <summary>
        /// Gets a value indicating whether a control is assigned to the pod.
        /// </summary>
        public bool HasControl
        {
            // Used to tell whether a pod shows a control or is an empty placeholder.
            get
            {
                // Both IDs must be present and positive; a pod with ControlId 7 but ControlTypeId
                // null or 0 still counts as having no control.
                return (ControlTypeId != null && ControlTypeId > 0 && ControlId != null && ControlId > 0);
            }
        }
        #endregion
    }
}
