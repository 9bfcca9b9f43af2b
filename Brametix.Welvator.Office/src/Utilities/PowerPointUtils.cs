using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Slides;
using Aspose.Slides.Export;
using Brametix.Welvator.Office.Domain.Interfaces;
using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Welvator.Office.Utilities
{
    /// <summary>
    /// PowerPointUtils class
    /// This class is a abstration on the Aspose.Slides presentation class with the PinPoint Injector injected in.
    /// </summary>
    sealed class PowerPointUtils : DocumentUtils, IPowerPointUtils
    {
        // private members.
        private Presentation _presentation = null;

        /// <summary>
        /// This is the getter of the Aspose.Slides Presentation
        /// </summary>
        public Presentation Presentation
        {
            get
            {
                return _presentation;
            }
        }

        /// <summary>
        /// This is the Constructor for the PowerPointUtils object
        /// </summary>
        /// <param name="documentPath">The path to the document for which we wish to load</param>
        public PowerPointUtils(string documentPath) : 
            base(documentPath, "OfficePI.PowerPoint.IOfficePIInject")
        {
            // Validate the incoming document path first.
            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidPowerPointFile(documentPath))
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid PowerPoint extension.");

            // If we have an actual presentation then load it.
            if (OfficeHelper.IsValidPowerPointFile(documentPath))
            {
                try
                {
                    // _documentPath is set by the base constructor before this body runs, so it
                    // equals documentPath. Unsupported or corrupt files are logged and leave
                    // _presentation null, and every method then does nothing. Other exceptions
                    // propagate.
                    _presentation = new Presentation(_documentPath);
                }
                catch (PptxUnsupportedFormatException e) 
                {
                    Logger.Current.Write(LogLevel.Warning, string.Format("Unsupported PowerPoint Document Encountered from {0}. {1}", documentPath, e.Message));
                    _presentation = null;
                }
                catch (PptUnsupportedFormatException e)
                {
                    Logger.Current.Write(LogLevel.Warning, string.Format("Unsupported PowerPoint Document Encountered from {0}. {1}", documentPath, e.Message));
                    _presentation = null;
                }
                catch (PptCorruptFileException e)
                {
                    Logger.Current.Write(LogLevel.Error, string.Format("Error Creating PowerPoint Object from {0}. {1}", documentPath, e.Message));
                    _presentation = null;
                }
                catch(Exception)
                {
                    throw;
                }
            }
            else
            {
                _presentation = null;
            }
        }

        public PowerPointUtils(string documentPath, Stream fileStream) :
            base(documentPath, "OfficePI.PowerPoint.IOfficePIInject")
        {
            // Validate the incoming document path first.
            if (Equals(fileStream, null) && fileStream.Length > 0)
                throw new ArgumentException("the document stream cannot be null and must have a length greater than 0.");

            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidPowerPointFile(documentPath))
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Excel extension.");

            // If we have an actual presentation then load it.
            if (OfficeHelper.IsValidPowerPointFile(documentPath))
            {
                try
                {
                    // The stream overload does not catch PptxUnsupportedFormatException, so that
                    // exception propagates from here.
                    _presentation = new Presentation(fileStream);
                }
                catch (PptUnsupportedFormatException e)
                {
                    Logger.Current.Write(LogLevel.Warning, string.Format("Unsupported PowerPoint Document Encountered from {0}. {1}", documentPath, e.Message));
                    _presentation = null;
                }
                catch (PptCorruptFileException e)
                {
                    Logger.Current.Write(LogLevel.Error, string.Format("Error Creating PowerPoint Object from {0}. {1}", documentPath, e.Message));
                    _presentation = null;
                }
                catch(Exception)
                {
                    throw;
                }
            }
            else
            {
                _presentation = null;
            }
        }

        /// <summary>
        /// This method saves the Aspose.Slides presentation to the documentPath location.
        /// </summary>
        public void Save()
        {
            if (!Equals(_presentation, null))
            {
                // This throws LocalizableException for extensions not mapped below. .ppt, .pot and
                // .pps all map to Ppt, which is then swapped for Pptx, so the bytes become OOXML
                // under the old extension.
                SaveFormat saveAsType = GetSaveFormatFromFile(_documentPath);

                if (saveAsType == SaveFormat.Ppt) // Ppt is saved in the Pptx format
                {
                    saveAsType = SaveFormat.Pptx;
                }

                _presentation.Save(_documentPath, saveAsType);
            }

            // Inject our PinPoint ID's into the document
            AsposePIInject();
        }

        /// <summary>
        /// This method allows us to Save the PowerPoint presentation to a new location.
        /// </summary>
        /// <param name="filePath">The new file path in which we wish to save tthe PowerPoint presentation to.</param>
        public void SaveAs(string filePath)
        {
            if(!Equals(_presentation, null))
            {
                SaveFormat saveAsType = GetSaveFormatFromFile(filePath);

                if (saveAsType == SaveFormat.Ppt) // Ppt is saved in the Pptx format
                {
                    saveAsType = SaveFormat.Pptx;
                }

                // SaveAs updates _documentPath to filePath, so AsposePIInject injects into the
                // new copy, not the original path.
                _presentation.Save(filePath, saveAsType);
                _documentPath = filePath;
            }

            // Inject our PinPoint ID's into the document
            AsposePIInject();
        }

        public object GetCustomProperty(string propertyName)
        {
            object propertyValue = null;

            // This returns null when the presentation failed to load or the property is absent.
            if (!Equals(_presentation, null) && (_presentation.DocumentProperties[propertyName] != null))
            {
                propertyValue = _presentation.DocumentProperties[propertyName];
            }

            return propertyValue;
        }

        public void SetCustomProperty(string propertyName, object propertyValue)
        {
            if (!Equals(_presentation, null))
            {
                // Assigning through the indexer creates the property if missing. Nothing reaches
                // disk until Save or SaveAs is called.
                _presentation.DocumentProperties[propertyName] = propertyValue;
            }
        }

        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {
            if (!Equals(_presentation, null))
            {
                foreach (var entry in customProperties)
                {
                    _presentation.DocumentProperties[entry.Key] = entry.Value;
                }
            }
        }

        private SaveFormat GetSaveFormatFromFile(string filePath)
        {
            string fileExtension = Path.GetExtension(filePath).ToLowerInvariant();

            switch (fileExtension)
            {
                case ".ppt":
                case ".pot":
                    return SaveFormat.Ppt;
                case ".pps":
                    return SaveFormat.Ppt;
                case ".pptx":
                    return SaveFormat.Pptx;
                case ".pptm":
                    return SaveFormat.Pptm;
                case ".potx":
                    return SaveFormat.Potx;
                case ".potm":
                    return SaveFormat.Potm;
                case ".ppsx":
                    return SaveFormat.Ppsx;
                case ".ppsm":
                    return SaveFormat.Ppsm;
                // PDF is only reachable through SaveAs, because the constructor accepts only
                // PowerPoint extensions.
                case ".pdf":
                    return SaveFormat.Pdf;
                default:
                    {
                        throw new LocalizableException(594, String.Format("File extension '{0}' is not a supported PowerPoint format.", fileExtension));
                    }
            }
        }
    }
}
