using System.IO;

namespace Brametix.Global.Utilities.Xml
{
    /// <summary>
    /// Provides a way to get specified import behavior from a XmlTextWriter by overriding it
    /// http://support.microsoft.com/kb/317587
    /// </summary>
    public class FullXmlTextWriter : System.Xml.XmlTextWriter
    {
        public FullXmlTextWriter(TextWriter sink)
            : base(sink)
        {
        }

        /// <summary>
        /// Always writes a separate closing tag, so empty elements come out as an open and close
        /// pair instead of a self-closing tag.
        /// </summary>
        public override void WriteEndElement()
        {
            base.WriteFullEndElement();
        }
    }
}
