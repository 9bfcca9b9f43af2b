/*
 * Holds a dataset schema as a name plus a list of info strings.
 */
using System.Collections.Generic;

namespace fastJSON
{
    public sealed class DatasetSchema
    {
        public List<string> Info { get; set; }
        public string Name { get; set; }
    }
}
