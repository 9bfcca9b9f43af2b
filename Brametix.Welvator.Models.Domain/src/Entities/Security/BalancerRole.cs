/*
 * Holds a role's ID, system name, resource key, app name and rank as auto-properties with no
 * logic.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Security
{
   
    public class BalancerRole
    {
        public BalancerRole()
        {
            
        }

        public int ID { get; set; }
        public string SystemName { get; set; }
        public string ResourceKey { get; set; }
        public string AppName { get; set; }
        public int Rank { get; set; }
    }
}
