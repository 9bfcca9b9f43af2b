/*
 * Portfolio validation kinds, numbered implicitly from 0, so Connect is 0 and SaveTemplate 13.
 */
namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	public enum ValidationType
	{
		Connect = 0,
		DeleteScenarios,
		DeleteTemplate,
		LoadPortfolios,
		LoadPortfolio,
		LoadScenarios,
		LoadScenario,
		LoadTemplate,
		MergeScenarios,
		SavePortfolioFinal,
		SavePortfolioInitial,
		SavePortfolioValidate,
		SaveScenario,
		SaveTemplate
	}
}
