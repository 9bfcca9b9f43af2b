using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Aspose.Words;
using Brametix.Welvator.Office.Domain.Interfaces;
using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.Logging;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;

namespace Brametix.Welvator.Office.Utilities
{
    /// <summary>
    /// helper class for performing various tasks on Word Documents. 
    /// This class uses the Aspose Word library.
    /// </summary>
    internal sealed class WordUtils : DocumentUtils, IWordUtils
    {
        #region Members

        private Document _document;

        #endregion
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <c>WordUtils</c> class.
        /// </summary>
        /// <param name="documentPath">the path to the file.</param>
        public WordUtils(string documentPath) : base(documentPath, "OfficePI.Word.IOfficePIInject")
        {
            // Trim is called before the null check, so a null path raises NullReferenceException
            // here rather than the ArgumentException below.
            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidWordFile(documentPath, true, true))
            {
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Word extension.");
            }
            try
            {
                // The two-argument Document constructor is avoided, so the load format is detected
                // from the file content rather than the extension checked above.
                _document = new Document(_documentPath);
            }
            catch (UnsupportedFileFormatException e)
            {
                Logger.Current.Write(LogLevel.Info, string.Format("Unsupported Word Document Encountered from {0}. {1}", documentPath, e.Message));
                // An unsupported format leaves the instance usable but empty: every getter returns
                // null and every save or set becomes a no-op instead of throwing.
                _document = null;
            }
            catch (FileCorruptedException f)
            {    
                Logger.Current.Write(LogLevel.Critical, string.Format("Error Creating Word Object from {0}. {1}", documentPath, f.Message));
                // A corrupt file is handled like an unsupported one, only logged at a higher
                // level; callers must check Document for null to tell a failed load from a good
                // one.
                _document = null;
            }
            catch (Exception)
            {    
                // Any other load failure, such as a missing file or denied access, propagates
                // unchanged to the caller.
                throw;
            }
        }

        /// <summary>
        /// Creates a new instance of the <c>WordUtils</c> class.
        /// </summary>
        /// <param name="documentPath">the path to the file.</param>
        /// <param name="fileStream">the document contents stream.</param>
        public WordUtils(string documentPath, Stream fileStream)
            : base(documentPath, "OfficePI.Word.IOfficePIInject")
        {
            // Only null is rejected; an empty stream passes this check and fails later inside the
            // Document constructor.
            if (Equals(fileStream, null))
            {
                throw new ArgumentException("the document stream cannot be null and must have a length greater than 0.");
            }
            // The path is still validated even though the content comes from the stream, because
            // Save later writes to this path and picks the format from its extension.
            if (String.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidWordFile(documentPath, true, true))
            {
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Excel extension.");
            }
            try
            {
                // The stream is read but not disposed here; the caller keeps ownership of it.
                _document = new Document(fileStream);
            }
            catch (UnsupportedFileFormatException e)
            {
                Logger.Current.Write(LogLevel.Info, string.Format("Unsupported Word Document Encountered from {0}. {1}", documentPath, e.Message));
                _document = null;
            }
            catch (FileCorruptedException f)
            {
                Logger.Current.Write(LogLevel.Critical, string.Format("Error Creating Word Object from {0}. {1}", documentPath, f.Message));
                _document = null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the internal document
        /// </summary>
        public Document Document { get { return _document; } }

        #endregion
        #region Public Methods

        /// <summary>
        /// performs the needed actions to get the value for the property
        /// </summary>
        /// <param name="propertyName">the name of the property to get the value for</param>
        /// <returns><c>System.Object</c> containing the value for the property.</returns>
        public object GetCustomProperty(string propertyName)
        {
            object objProp = null;
            // The indexer is checked first, since it returns null for a name that is not present;
            // a missing property or an unloaded document both yield null.
            if ((_document != null) && (_document.CustomDocumentProperties[propertyName] != null))
            {
                objProp = _document.CustomDocumentProperties[propertyName].Value;
            }
            return objProp;
        }

        private SaveFormat GetSaveFormatFromFile(string filePath)
        {
            // Matching ignores case, so "Report.DOCX" maps to Docx. A path with no extension gives
            // an empty string and reaches the exception.
            var extension = Path.GetExtension(filePath).ToLowerInvariant();
            switch (extension)
            {
                case ".doc":
                    return SaveFormat.Doc;

                case ".dot":
                    return SaveFormat.Dot;

                case ".docx":
                    return SaveFormat.Docx;

                case ".docm":
                    return SaveFormat.Docm;

                case ".dotx":
                    return SaveFormat.Dotx;

                case ".dotm":
                    return SaveFormat.Dotm;

                case ".pdf":
                    return SaveFormat.Pdf;
            }

            // Reached for any extension outside the list, including the case where only the Word
            // extension check in the constructor passed.
            throw new LocalizableException(595, String.Format("File extension '{0}' is not a supported Word format.", extension));
        }

        /// <summary>
        /// performs the actions needed to save the document to the location where it is currently 
        /// located.
        /// </summary>
        public void Save()
        {
            if (_document != null)
            {
                // The format is taken from the current path's extension, so a ".doc" file is
                // written back as the binary Doc format rather than Docx.
                _document.Save(_documentPath, GetSaveFormatFromFile(_documentPath));
                // Runs only after the save has finished, and only when a document is loaded.
                AsposePIInject();
            }
        }

        /// <summary>
        /// performs the actions needed to save the document to a new location.
        /// </summary>
        /// <param name="filePath">the file path where the file should be saved.</param>
        public void SaveAs(string filePath)
        {
            if (_document != null)
            {
                // Saving with a ".pdf" extension writes a PDF. The stored path becomes filePath,
                // so AsposePIInject injects into the new copy.
                _document.Save(filePath, GetSaveFormatFromFile(filePath));
                _documentPath = filePath;
                AsposePIInject();
            }
        }

        /// <summary>
        /// performs the needed actions to set the value for the property
        /// </summary>
        /// <param name="propertyName">the name of the property</param>
        /// <param name="propertyValue">the <c>System.Object</c> containing the value being set.</param>
        public void SetCustomProperty(string propertyName, object propertyValue)
        {
            SetCustomPropertyHelper(propertyName,propertyValue);
        }

        private void SetCustomPropertyHelper(string propertyName, object propertyValue)
        {
            if (_document != null)
            {
                if (_document.CustomDocumentProperties[propertyName] != null)
                {
                    // An existing property keeps its name and is assigned the new value as given,
                    // without the type dispatch used for new properties.
                    _document.CustomDocumentProperties[propertyName].Value = propertyValue;
                }
                else
                {
                    // New properties are created only for bool, DateTime, double, int and string;
                    // a value of any other type, or null, is silently ignored.
                    if (propertyValue is bool)
                    {
                        _document.CustomDocumentProperties.Add(propertyName, (bool)propertyValue);
                    }
                    else if (propertyValue is DateTime)
                    {
                        _document.CustomDocumentProperties.Add(propertyName, (DateTime)propertyValue);
                    }
                    else if (propertyValue is double)
                    {
                        _document.CustomDocumentProperties.Add(propertyName, (double)propertyValue);
                    }
                    else if (propertyValue is int)
                    {
                        _document.CustomDocumentProperties.Add(propertyName, (int)propertyValue);
                    }
                    else if (propertyValue is string)
                    {
                        _document.CustomDocumentProperties.Add(propertyName, (string)propertyValue);
                    }
                }
            }
        }

        /// <summary>
        /// performs the needed actions to set the value for the property
        /// </summary>
        /// <param name="customProperties">A set of properties and values to set at once.</param>
        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {
            // Entries are applied in dictionary order; a null dictionary throws before any
            // property is set.
            foreach (var prop in customProperties)
            {
                SetCustomPropertyHelper(prop.Key,prop.Value);
            }
        }
        #endregion
    }
}
