/*
 * Holds an entity ID with four 64-bit ProfileMap values as plain auto-properties.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Security
{
	public class SecurityProfileMap
	{
		public SecurityProfileMap() { }

		public int EntityId { get; set; }
		public long ProfileMap1 { get; set; }
		public long ProfileMap2 { get; set; }
		public long ProfileMap3 { get; set; }
		public long ProfileMap4 { get; set; }
	}
}
