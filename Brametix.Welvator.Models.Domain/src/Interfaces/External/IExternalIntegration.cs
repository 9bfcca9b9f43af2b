/*
 * Declares one entry point that submits an ExternalRequest and returns an ExternalResponse.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.External
{
  using Entities.External;
  using Global.Factories.Interfaces;
  
  public interface IExternalIntegration : IUnknown
  {
    ExternalResponse SubmitRequest(ExternalRequest request);
  }
}
