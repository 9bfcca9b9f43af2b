/*
 * Holds one metric's list values and joins them into a single pipe-delimited string on request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brametix.Global.Utilities.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class ListValueUpdate
    {
        public int MetricId { get; set; }
        public List<string> ListValues { get; set; }

        public string DelimitedListValues
        {
            get
            {
                var sb = new StringBuilder();
                var index = 0;

                // ListValues must be set before this getter runs, since the loop walks it
                // directly.
                foreach (var value in this.ListValues)
                {
                    sb.Append(value);

                    // Adds a pipe only between items: ["a","b","c"] gives "a|b|c", one item gives
                    // "a", and an empty list gives an empty string.
                    if (++index != this.ListValues.Count)
                    {
                        sb.Append("|");
                    }
                }

                return sb.ToString();
            }
        }
    }
}
