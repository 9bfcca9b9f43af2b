/*
 * Holds a role's ID, system name, resource key, app name and rank, the same members as
 * BalancerRole.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    public class ReportingRole
    {
        public ReportingRole()
        {
            
        }

        public int ID { get; set; }
        public string SystemName { get; set; }
        public string ResourceKey { get; set; }
        public string AppName { get; set; }
        public int Rank { get; set; }
    }

}
