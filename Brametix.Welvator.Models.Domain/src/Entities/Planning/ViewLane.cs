/*
 * Extends a metric list value with the planning nodes grouped under it; the node list stays null
 * until it is assigned.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
	public class ViewLane : MetricListValue
	{
		private IList<PlanningNode> _planningNodes;

		public IList<PlanningNode> PlanningNodes
		{
			get { return _planningNodes; }
			set { _planningNodes = value; }
		}
	}
}
