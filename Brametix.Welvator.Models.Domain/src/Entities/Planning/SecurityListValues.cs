/*
 * Pairs a security list ID with its string values. Values starts null, not empty.
 */
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class SecurityListValues
    {
        public Int32 SecurityListID { get; set; }

        public List<String> Values { get; set; }
    }
}
