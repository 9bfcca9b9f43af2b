/*
 * Declares the data-access fetch of mobile process models for a set of ElvabexIDs together with a
 * DateTime fromDate, on top of IDal and IUnknown.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.ProcessModels
{
    public interface IMobileProcessModelsDal : IDal, IUnknown
    {
        IEnumerable<MobileProcessModel> GetProcessModels(IEnumerable<ElvabexID> processModelIDs, DateTime fromDate);
    }
}
