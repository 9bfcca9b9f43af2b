/*
 * Grouping choices: none, or by function, role, resource pool or access group.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    public enum GroupBy
    {
        None = 0,
        Function = 1,  //FunctionID
        Role = 2, 
        ResourcePool = 3,
        AccessGroup = 4
    }
}
