/*
 * Reads and writes custom document properties of Office files through two back ends chosen by file
 * extension: Open XML formats are opened as System.IO.Packaging packages and read by parsing their
 * custom-properties part, while other formats go through the DSOFile COM object. An instance holds
 * one of the two handles from construction until Dispose or the finalizer releases it. When built
 * from a stream of a non-Open XML file, it works on a temporary copy, and Save writes that copy
 * back into the stream. The static methods open, use and close a handle per call, and the IsValid
 * methods classify files purely by extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using Interop.DsoFile;
using Brametix.Global.Utilities.Strings;

namespace Brametix.Welvator.Office.Utilities
{
    public sealed partial class OfficeHelper : IDisposable
    {
        /// <summary>
        /// Relationship type that leads from the package root to the custom-properties part; the
        /// two schema constants are bound to the d and vt prefixes used in the XPath query.
        /// </summary>
        private const string CustomPropertiesRelationshipType = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties";
        private const string CustomPropertiesSchema = @"http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
        private const string CustomVTypesSchema = @"http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

        /// <summary>
        /// The caller's file in path mode, the temporary copy in stream mode for legacy formats, or
        /// just the given name when a stream holds an Open XML file.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Set only when a legacy-format stream was copied to a temporary file, so Save knows to
        /// copy the changes back into it.
        /// </summary>
        private Stream _stream;
        /// <summary>
        /// True only for the temporary copy, so a caller's own file is never deleted by
        /// DisposeInternal.
        /// </summary>
        private bool _deleteFileOnDispose;

        /// <summary>
        /// After construction exactly one of _package and _dso is non-null, and GetCustomProperty
        /// picks its back end by which one is set.
        /// </summary>
        private Package _package;
        private OleDocumentProperties _dso;

        public OfficeHelper(Stream stream, string fileName, bool openInReadOnlyMode = true)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            if (IsOpenXmlFile(fileName))
            {
                // The package is opened read-only whatever openInReadOnlyMode says; the flag only
                // reaches the DSOFile path, and _stream stays null so Save has nothing to copy
                // back.
                _package = Package.Open(stream, FileMode.Open, FileAccess.Read);
                _filePath = fileName;
                _deleteFileOnDispose = false;
                _dso = null;
                return;
            }

            _package = null;
            _stream = stream;

            // The temp file keeps the source extension so DSOFile sees the right format.
            // A random name in the temp folder is used, so no extra file is created for it.
            _filePath = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), Path.GetExtension(fileName)));
            _deleteFileOnDispose = true;

            // Copies from the stream's current position in 1024-byte chunks until Read returns 0,
            // so the stream must be positioned at the start of the file beforehand.
            using (Stream output = new FileStream(_filePath, FileMode.OpenOrCreate, FileAccess.Write))
            {
                byte[] buffer = new byte[1024];

                int length = stream.Read(buffer, 0, 1024);

                while (length > 0)
                {
                    output.Write(buffer, 0, length);
                    length = stream.Read(buffer, 0, 1024);
                }
            }

            // DSOFile works on files, which is why the stream was first written to disk; the
            // temporary file stays open until DisposeInternal closes and deletes it.
            _dso = new OleDocumentPropertiesClass();
            _dso.Open(_filePath, openInReadOnlyMode, dsoFileOpenOptions.dsoOptionDefault);
        }

        public OfficeHelper(string filePath, bool openInReadOnlyMode = true)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            _filePath = filePath;
            _deleteFileOnDispose = false;

            // As in the stream constructor, Open XML packages are opened for reading only.
            if (IsOpenXmlFile(_filePath))
            {
                _package = Package.Open(_filePath, FileMode.Open, FileAccess.Read);
                _dso = null;
                return;
            }

            _package = null;

            _dso = new OleDocumentPropertiesClass();
            _dso.Open(_filePath, openInReadOnlyMode, dsoFileOpenOptions.dsoOptionDefault);
        }

        /// <summary>
        /// Runs DisposeInternal only if Dispose was never called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~OfficeHelper()
        {
            DisposeInternal();
        }

        /// <summary>
        /// For Open XML files, opening and closing the package lets Package.Open throw on a corrupt
        /// or non-zip file; other extensions are not checked and return without error.
        /// </summary>
        public static void CheckOfficeFileForReadability(string filePath)
        {
            if (IsOpenXmlFile(filePath))
            {
                using (Package package = Package.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    package.Close();
                }
            }
        }

        /// <summary>
        /// Does nothing for Open XML instances. For DSOFile instances it saves the file, and in
        /// stream mode then truncates the caller's stream, copies the saved temporary file into it
        /// and rewinds it to 0, so that stream must be writable and seekable.
        /// </summary>
        public void Save()
        {
            if (_dso != null)
            {
                _dso.Save();

                if (_stream != null)
                {
                    _stream.SetLength(0);
                    _stream.Position = 0;

                    using (Stream input = new FileStream(_filePath, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        input.CopyTo(_stream);
                    }

                    _stream.Position = 0;
                }
            }
        }

        /// <summary>
        /// Open XML lookups return a string, empty when the property is missing; DSOFile lookups
        /// return the stored value or null, so callers must handle both results.
        /// </summary>
        public object GetCustomProperty(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            if (_package != null)
            {
                return GetCustomPropertyInternal(_package, propertyName);
            }

            return GetCustomPropertyInternalLegacy(_dso, propertyName);
        }

        public void Dispose()
        {
            DisposeInternal();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same lookup as the instance method, but the file is opened and closed for this one call.
        /// </summary>
        public static object GetCustomProperty(string filePath, string propertyName)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            if (IsOpenXmlFile(filePath))
            {
                return GetCustomPropertyInternal(filePath, propertyName);
            }

            return GetCustomPropertyInternalLegacy(filePath, propertyName);
        }

        /// <summary>
        /// Writes through the DSOFile handle only; changes reach the file, and in stream mode the
        /// stream, only after Save.
        /// </summary>
        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {
            foreach (var entry in customProperties)
            {
                SetCustomPropertyInternalLegacy(_dso, entry.Key, entry.Value);
            }
        }

        /// <summary>
        /// Opens the file writable, sets every entry, saves once and closes the handle in finally;
        /// an entry that throws stops the loop, leaving later entries unset and the file unsaved.
        /// </summary>
        public static void SetCustomProperties(string filePath, Dictionary<string, object> customProperties)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            OleDocumentProperties dsoFile = new OleDocumentPropertiesClass();
            dsoFile.Open(filePath, false, dsoFileOpenOptions.dsoOptionDefault);

            try
            {
                foreach (var entry in customProperties)
                {
                    SetCustomPropertyInternalLegacy(dsoFile, entry.Key, entry.Value);
                }

                dsoFile.Save();
            }
            finally
            {
                dsoFile.Close(false);
            }
        }

        /// <summary>
        /// Opens, sets, saves and closes for a single property by way of the file-path overload of
        /// SetCustomPropertyInternalLegacy.
        /// </summary>
        public static void SetCustomProperty(string filePath, string propertyName, object propertyValue)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            SetCustomPropertyInternalLegacy(filePath, propertyName, propertyValue);
        }

        public void SetCustomProperty(string propertyName, object propertyValue)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            SetCustomPropertyInternalLegacy(_dso, propertyName, propertyValue);
        }

        /// <summary>
        /// Any exception from the checks becomes false. The format flags affect only Word and
        /// Excel, so with both flags false a .csv, PowerPoint or .mpp name still passes; Outlook
        /// .msg names never do.
        /// </summary>
        public static bool IsValidOfficeFile(string fileName, bool allowPre2007Formats, bool allow2007Formats)
        {
            try
            {
                return IsValidWordFile(fileName, allowPre2007Formats, allow2007Formats) ||
                    IsValidExcelFile(fileName, allowPre2007Formats, allow2007Formats) ||
                    IsValidPowerPointFile(fileName) ||
                    IsValidProjectFile(fileName);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValidWordFile(string fileName, bool allowPre2007Formats, bool allow2007Formats)
        {
            List<string> validExtensions = new List<string>();

            if (allowPre2007Formats)
            {
                validExtensions.Add(".doc");
                validExtensions.Add(".dot");
            }

            if (allow2007Formats)
            {
                validExtensions.Add(".docx");
                validExtensions.Add(".docm");
                validExtensions.Add(".dotx");
                validExtensions.Add(".dotm");
            }

            // The extension includes its dot, so "report.DOCX" yields ".DOCX", which is compared
            // with the list through TrimmedStringComparer.
            return validExtensions.Contains(Path.GetExtension(fileName), new TrimmedStringComparer());
        }

        public static bool IsValidExcelFile(string fileName, bool allowPre2007Formats, bool allow2007Formats)
        {
            List<string> validExtensions = new List<string>();

            // .csv is accepted whatever the flags say; for example IsValidExcelFile("a.csv",
            // false, false) is true, while "a.xls" with the same flags is false.
            validExtensions.Add(".csv");

            if (allowPre2007Formats)
            {
                validExtensions.Add(".xls");
                validExtensions.Add(".xlt");
            }

            if (allow2007Formats)
            {
                validExtensions.Add(".xlsx");
                validExtensions.Add(".xlsm");
                // .xlsb is accepted here but is not in IsOpenXmlFile's list, so OfficeHelper
                // handles it through DSOFile.
                validExtensions.Add(".xlsb");
                validExtensions.Add(".xltx");
                validExtensions.Add(".xltm");
            }

            return validExtensions.Contains(Path.GetExtension(fileName), new TrimmedStringComparer());
        }

        public static bool IsValidPowerPointFile(string fileName)
        {
            List<string> validExtensions = new List<string>();

            validExtensions.Add(".ppt");
            validExtensions.Add(".pot");
            validExtensions.Add(".pps");
            validExtensions.Add(".pptx");
            validExtensions.Add(".pptm");
            validExtensions.Add(".potx");
            validExtensions.Add(".potm");
            validExtensions.Add(".ppsx");
            validExtensions.Add(".ppsm");

            // PowerPoint has no format flags, so both legacy and Open XML extensions always pass.
            return validExtensions.Contains(Path.GetExtension(fileName), new TrimmedStringComparer());
        }

        public static bool IsValidProjectFile(string fileName)
        {
            return Path.GetExtension(fileName).Equals(".mpp", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsValidOutlookFile(string fileName)
        {
            return Path.GetExtension(fileName).Equals(".msg", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Allows every Word and Excel extension and checks Excel, Word, Project and PowerPoint in
        /// that order, stopping at the first match; unlike IsValidOfficeFile it catches nothing, so
        /// exceptions reach the caller.
        /// </summary>
        public static bool IsValidMSOfficeFile(string fileName)
        {
            bool result = false;

            result = IsValidExcelFile(fileName, true, true);

            if (!result)
            {
                result = IsValidWordFile(fileName, true, true);
            }

            if (!result)
            {
                result = IsValidProjectFile(fileName);
            }

            if (!result)
            {
                result = IsValidPowerPointFile(fileName);
            }

            return result;
        }

        private static string GetCustomPropertyInternal(Package officePackage, string propertyName)
        {
            string propertyValue = string.Empty;
            PackagePart customPropertiesPart = null;

            // Only the first relationship of the custom-properties type is used; its target is
            // resolved against the package root "/", giving a part URI such as
            // /docProps/custom.xml.
            foreach (PackageRelationship officePackageRelationship in officePackage.GetRelationshipsByType(CustomPropertiesRelationshipType))
            {
                Uri partUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), officePackageRelationship.TargetUri);
                customPropertiesPart = officePackage.GetPart(partUri);

                // We will break after our first iteration as there can only ever be one instance of this item in an Office document.
                break;
            }

            if (customPropertiesPart != null)
            {
                NameTable nameTable = new NameTable();
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(nameTable);

                namespaceManager.AddNamespace("d", CustomPropertiesSchema);
                namespaceManager.AddNamespace("vt", CustomVTypesSchema);

                // The document shares the namespace manager's name table; XmlResolver is null so
                // no external resource is fetched while loading.
                XmlDocument customPropertyDocument = new XmlDocument(nameTable);
                customPropertyDocument.XmlResolver = null;

                using (Stream stream = customPropertiesPart.GetStream(FileMode.Open, FileAccess.Read))
                {
                    customPropertyDocument.Load(stream);
                }

                XmlNode propertyNode = null;

                // The query is evaluated from the document node, so Properties must be the root
                // element; names are matched ignoring case, and the first match wins.
                foreach (XmlNode candidateNode in customPropertyDocument.SelectNodes("d:Properties/d:property", namespaceManager))
                {
                    XmlAttribute nameAttribute = candidateNode.Attributes["name"];

                    if (nameAttribute != null && string.Equals(nameAttribute.Value, propertyName, StringComparison.OrdinalIgnoreCase))
                    {
                        propertyNode = candidateNode;
                        break;
                    }
                }

                if (propertyNode != null)
                {
                    // InnerText concatenates the text of the vt value child, so every type comes
                    // back as text: a <vt:i4>5</vt:i4> value yields "5".
                    propertyValue = propertyNode.InnerText;
                }
            }

            return propertyValue;
        }

        /// <summary>
        /// Opens the package read-only for this lookup alone and disposes it on return.
        /// </summary>
        private static string GetCustomPropertyInternal(string filePath, string propertyName)
        {
            using (Package officePackage = Package.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                return GetCustomPropertyInternal(officePackage, propertyName);
            }
        }

        private static object GetCustomPropertyInternalLegacy(OleDocumentProperties dso, string propertyName)
        {
            object propertyValue = null;

            // Scans the DSOFile custom property collection for the first name equal ignoring case;
            // a null name is skipped, and no match leaves the result null.
            foreach (Interop.DsoFile.CustomProperty cp in dso.CustomProperties)
            {
                if (cp.Name != null && cp.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase))
                {
                    propertyValue = cp.Value;
                    break;
                }
            }

            return propertyValue;
        }

        /// <summary>
        /// Opens the file read-only and closes it in finally, so the handle is released even when
        /// the scan throws.
        /// </summary>
        private static object GetCustomPropertyInternalLegacy(string filePath, string propertyName)
        {
            OleDocumentProperties dsoFile = new OleDocumentPropertiesClass();
            dsoFile.Open(filePath, true, dsoFileOpenOptions.dsoOptionDefault);

            try
            {
                return GetCustomPropertyInternalLegacy(dsoFile, propertyName);
            }
            finally
            {
                dsoFile.Close(false);
            }
        }

        /// <summary>
        /// Opens the file writable and saves right after setting; if the set throws, Save is
        /// skipped and the handle is still closed.
        /// </summary>
        private static void SetCustomPropertyInternalLegacy(string filePath, string propertyName, object propertyValue)
        {
            OleDocumentProperties dsoFile = new OleDocumentPropertiesClass();
            dsoFile.Open(filePath, false, dsoFileOpenOptions.dsoOptionDefault);

            try
            {
                SetCustomPropertyInternalLegacy(dsoFile, propertyName, propertyValue);

                dsoFile.Save();
            }
            finally
            {
                dsoFile.Close(false);
            }
        }

        /// <summary>
        /// Fourteen Word, Excel and PowerPoint Open XML extensions; .xlsb, .csv, .mpp and every
        /// pre-2007 extension fall through to DSOFile.
        /// </summary>
        private static bool IsOpenXmlFile(string filePath)
        {
            List<string> validOpenOfficeExtensions = new List<string>();

            validOpenOfficeExtensions.Add(".xlsx");
            validOpenOfficeExtensions.Add(".xlsm");
            validOpenOfficeExtensions.Add(".xltx");
            validOpenOfficeExtensions.Add(".xltm");
            validOpenOfficeExtensions.Add(".docx");
            validOpenOfficeExtensions.Add(".docm");
            validOpenOfficeExtensions.Add(".dotx");
            validOpenOfficeExtensions.Add(".dotm");
            validOpenOfficeExtensions.Add(".pptx");
            validOpenOfficeExtensions.Add(".pptm");
            validOpenOfficeExtensions.Add(".potx");
            validOpenOfficeExtensions.Add(".potm");
            validOpenOfficeExtensions.Add(".ppsx");
            validOpenOfficeExtensions.Add(".ppsm");

            return validOpenOfficeExtensions.Contains(Path.GetExtension(filePath), new TrimmedStringComparer());
        }

        /// <summary>
        /// Shared by Dispose and the finalizer; each handle is nulled after closing, so a second
        /// call does nothing more.
        /// </summary>
        private void DisposeInternal()
        {
            if (_package != null)
            {
                _package.Close();
                _package = null;
            }

            if (_dso != null)
            {
                _dso.Close(false);
                _dso = null;
            }

            // Only the temporary copy is deleted, and _filePath is cleared only after a delete, so
            // if the file is already gone the path is kept.
            if (_deleteFileOnDispose && _filePath != null)
            {
                if (File.Exists(_filePath))
                {
                    File.Delete(_filePath);
                    _filePath = null;
                }
            }
        }
    }
}
