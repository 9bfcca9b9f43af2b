/*
 * Pairs a delegating user with the user acting for them over the period from StartDate to EndDate.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    using System;

    public class UserDelegation : EntityBase
    {
        #region Properties
        public User Delegator { get; set; }

        public User Delegate { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
        #endregion
    }
}
