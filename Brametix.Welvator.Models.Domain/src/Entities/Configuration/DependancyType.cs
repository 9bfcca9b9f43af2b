/*
 * Dependency kinds; zero means none, the other three link start or finish points.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    public enum DependancyType {
	    DCS_None = 0,
	    DPLD_StartStart = 1,
	    DPLD_FinishFinish = 2,
	    DPLD_FinishStart = 3
    }
}
