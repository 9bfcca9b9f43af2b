/*
 * Service-side counterpart, named GetCollection, taking the same ElvabexID set and DateTime
 * fromDate as IMobileProcessModelsDal.GetProcessModels and returning MobileProcessModel items.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.ProcessModels
{
    public interface IMobileProcessModelsService : IMsd, IUnknown
    {
        IEnumerable<MobileProcessModel> GetCollection(IEnumerable<ElvabexID> ids, DateTime fromDate);
    }

}
