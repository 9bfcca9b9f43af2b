/*
 * Links a profile ID and a metric ID with a data type number and an extended-access flag.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Security
{
	public class SecurityProfileMetrics
	{
		public int Id { get; set; }
		public int ProfileId { get; set; }
		public int MetricId { get; set; }
		public int DataType { get; set; }
		public bool ExtendedAccess { get; set; }

		public SecurityProfileMetrics()
		{

		}
	}
}
