/*
 * Finds the fastJSON.Formatter type by reflection inside the assembly that holds PublicKeys. It
 * checks that PrettyPrint indents four spaces per level, puts array items on their own lines, and
 * leaves commas and escaped quotes inside strings untouched.
 */
using System;
using System.Reflection;

using Brametix.Global.Utilities.Security;
using Xunit;

namespace Utilities.Tests
{
    public class JsonTests
    {
        [Fact]
        public void FormatterIndentsJson()
        {
            Type formatter = typeof(PublicKeys).Assembly.GetType("fastJSON.Formatter");
            string pretty = (string)formatter.GetMethod("PrettyPrint").Invoke(null, new object[] { "{\"a\":[1,2],\"b\":\"x,\\\"y\"}" });

            string n = Environment.NewLine;
            Assert.Equal("{" + n + "    \"a\" : [" + n + "        1," + n + "        2" + n + "    ]," + n + "    \"b\" : \"x,\\\"y\"" + n + "}", pretty);
        }
    }
}
