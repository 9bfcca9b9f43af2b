/*
 * Holds a security group's ID, name, description, active flag, rank and placement numbers as plain
 * auto-properties.
 */
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
	public class SecurityGroup
	{
		public SecurityGroup() { }

		public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public int Rank { get; set; }
        public bool AllowAnyClass { get; set; }
        public int MapLocation { get; set; }
        public int BitLocation { get; set; }
        /// <summary>
        /// GroupId is nullable, and AllowedClassIds is null until a sequence is assigned.
        /// </summary>
        public int? GroupId { get; set; }
        public IEnumerable<int> AllowedClassIds { get; set; }
	}
}
