namespace Brametix.Global.Utilities.Resources
{
    /// <summary>
    /// Texts used by the utilities.
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// XSLT 1.0 turning ADO rowset XML (sgmxml/rs:data/z:row, one attribute per column) into
        /// an sgmxml root with one element named by the object-type parameter per row. Each
        /// column becomes a child element; its name is the name attribute of the element of the
        /// element-name-map parameter whose column attribute names the column, or else the column
        /// name. Prefixed names resolve through the namespace declarations that
        /// XMLHelper.TransformSingleLevelADO2SGMXML copies from the map's root onto the stylesheet.
        /// </summary>
        internal const string ADO2SGMXML =
@"<xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform""
    xmlns:rs=""urn:schemas-microsoft-com:rowset"" xmlns:z=""#RowsetSchema"" exclude-result-prefixes=""rs z"">
  <xsl:output method=""xml"" omit-xml-declaration=""yes"" />
  <xsl:param name=""object-type"" />
  <xsl:param name=""element-name-map"" />
  <xsl:template match=""/"">
    <sgmxml>
      <xsl:for-each select=""//rs:data/z:row"">
        <xsl:element name=""{$object-type}"">
          <xsl:for-each select=""@*"">
            <xsl:variable name=""column"" select=""local-name()"" />
            <xsl:variable name=""mapped"" select=""$element-name-map/element-name-map/*[@column = $column]/@name"" />
            <xsl:choose>
              <xsl:when test=""$mapped"">
                <xsl:element name=""{$mapped}""><xsl:value-of select=""."" /></xsl:element>
              </xsl:when>
              <xsl:otherwise>
                <xsl:element name=""{$column}""><xsl:value-of select=""."" /></xsl:element>
              </xsl:otherwise>
            </xsl:choose>
          </xsl:for-each>
        </xsl:element>
      </xsl:for-each>
    </sgmxml>
  </xsl:template>
</xsl:stylesheet>";
    }
}
