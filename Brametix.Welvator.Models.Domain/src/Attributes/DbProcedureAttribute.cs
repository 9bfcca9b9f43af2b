using System;

namespace Brametix.Welvator.Models.Domain.Attributes
{
    /// <summary>
    /// Represents an attribute of the name of the stored procedure that deals with deleting a type of log
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DbProcedureAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the name of the database procedure
        /// </summary>
        public string Name { get; set; }
    }
}
