using System;
using System.Collections.Generic;
using System.IO;
using Brametix.Welvator.Office.Domain.Interfaces;

namespace Brametix.Welvator.Office.Utilities
{
    /// <summary>
    /// This Class is responsible for the Document Properties of a Microsoft Project Document.
    /// 
    /// While there is no PinPoint data or Fields to inject/replace we will write the Document Properties (Custom Properties) here.
    /// </summary>
    internal sealed class ProjectUtils : IProjectUtils
    {
        // Trackers.
        private Stream _fileStream = null;
        private string _documentPath = string.Empty;

        /// <summary>
        /// The public constructor that we expose to the outside world when instantiating this object.
        /// </summary>
        /// <param name="documentPath">The path to the document of which this object will wrap.</param>
        public ProjectUtils(string documentPath)
        {
            // A null documentPath throws NullReferenceException here, not ArgumentException.
            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidProjectFile(documentPath))
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Project extension.");

            _documentPath = documentPath;
        }

        /// <param name="documentPath"></param>
        /// <param name="fileStream"></param>
        public ProjectUtils(string documentPath, Stream fileStream)
        {
            if (Equals(fileStream, null) && fileStream.Length > 0)
                throw new ArgumentException("the document stream cannot be null and must have a length greater than 0.");

            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidProjectFile(documentPath))
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Excel extension.");

            _documentPath = documentPath;
            _fileStream = fileStream;
        }

        /// <summary>
        /// This method will return the value of a Custom Property from the Project document loaded into this object.
        /// If the document property requested is not within the document or if the document property value is null, we will return null.
        /// </summary>
        /// <param name="propertyName">The name of the Custom Property we are requesting</param>
        /// <returns>Value of the Custom Property or null</returns>
        /// <exception cref="ArgumentException" />
        public object GetCustomProperty(string propertyName)
        {
            // When a stream was given to the constructor, its contents are copied to a temporary
            // file with the same extension and the property is read from there.
            if (_fileStream == null)
                return OfficeHelper.GetCustomProperty(_documentPath, propertyName);

            string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(_documentPath));
            long position = _fileStream.Position;
            try
            {
                _fileStream.Position = 0;
                using (FileStream tempFile = File.Create(tempPath))
                    _fileStream.CopyTo(tempFile);
                return OfficeHelper.GetCustomProperty(tempPath, propertyName);
            }
            finally
            {
                _fileStream.Position = position;
                if (File.Exists(tempPath))
                    File.Delete(tempPath);
            }
        }

        /// <summary>
        /// This method will set/create a new Custom Property in the Project document loaded into this object.
        /// </summary>
        /// <param name="propertyName">The name of the custom property we are trying to set or create</param>
        /// <param name="propertyValue">The value we are trying to set for the custom property we are constructing this object for.</param>
        /// <exception cref="ArgumentException" />
        public void SetCustomProperty(string propertyName, object propertyValue)
        {
            OfficeHelper helper = null;

            if(_fileStream != null)
            { 
                // Each call opens, writes, saves and disposes its own helper, so the document is
                // never held open between calls. With a stream, the stream is rewritten with the
                // saved bytes.
                helper = new OfficeHelper(_fileStream, _documentPath, false); 
            }
            else
            {
                helper = new OfficeHelper(_documentPath, false);
            }

            try
            {
                helper.SetCustomProperty(propertyName, propertyValue);
                helper.Save();
            }
            finally
            {
                helper.Dispose();
                helper = null;
            }
        }

        /// <summary>
        /// Properties are already saved by SetCustomProperty and SetCustomProperties, so there is
        /// nothing left to flush.
        /// </summary>
        public void Save()
        {
            // No Op because nothing to do right now.
        }

        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {
            OfficeHelper helper = null;

            if (_fileStream != null)
            {
                helper = new OfficeHelper(_fileStream, _documentPath, false);
            }
            else
            {
                helper = new OfficeHelper(_documentPath, false);
            }

            try
            {
                helper.SetCustomProperties(customProperties);
                helper.Save();
            }
            finally
            {
                helper.Dispose();
                helper = null;
            }
        }
    }
}
