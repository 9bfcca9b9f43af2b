/*
 * A web document with XML content and edit-lock data: a Guid edit handle, optional lock expiry and
 * the User holding the lock. It inherits EntityBase's requestor and delegator lookups.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    public class WebDoc : EntityBase
    {
        #region Ctor & Dtor

        public WebDoc()
        {            
        }

        ~WebDoc()
        {
        }
        #endregion

        #region Properties

        public int Id { get; set; }

        public string ContentXML { get; set; }

        public Guid EditHandle { get; set; }

        public DateTime? LockExpiration { get; set; }

        public User LockOwner { get; set; }

        #endregion
    }
}
