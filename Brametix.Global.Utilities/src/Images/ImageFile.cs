/*
 * Tracks one image through processing: fixed input data (id, source path, summary, name, author,
 * description, published flag) plus mutable work state such as the image type, the work and fitted
 * file paths, and the dimensions. Two dirty flags record whether the type differs from the
 * original and whether the work path differs from the source path. The setters recompute these
 * flags on every assignment, and Reset restores both. GetDto and UpdateFromDto copy the state to
 * and from the serializable ImageFileDto, and the path getters return null for any file not
 * present on disk.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Brametix.Global.Utilities.Images
{
    public sealed class ImageFile
    {
        #region -| Instance Variables |-

        // ImageID - readonly because PK for DB
        private readonly int _imageID;

        // FilePath - readonly because input cannot be modified
        private readonly string _filePath;

        // Summary - readonly because input cannot be modified
        private readonly string _summary;

        // OriginalImageTypeID
        private readonly int _originalImageTypeID;

        // Path to work file that gets processed
        private string _workFilePath;

        // Path to file resized to fit in requested thumbnail size
        private string _fittedFilePath;

        // ImageTypeID
        private int _imageTypeID;

        // ImageName - readonly because data is used for validating images in targeted repository
        private readonly string _imageName;

        // ImageDescription - readonly because data is used for validating images in targeted repository
        private readonly string _imageDescription;

        // ImageAuthor - readonly because data is used for validating images in targeted repository
        private readonly string _imageAuthor;

        // ImageIsPublished - readonly because data is used for validating images in targeted repository
        private readonly bool _imageIsPublished;

        // GroupName - only used for copying to targeted image file
        private string _imageGroupName;

        // IsMetadataDirty
        private bool _isMetadataDirty;

        // IsImageDirty
        private bool _isImageDirty;

        // ImageWidth
        private int _imageWidth;

        // ImageHeight
        private int _imageHeight;

        #endregion -| Instance Variables |-

        #region -| Constructors |-

        public ImageFile(int identifier,
                         string path,
                         string fileSummary,
                         int imageTypeID,
                         string name,
                         string description,
                         string author,
                         bool isPublished,
                         string groupName)
        {
            _imageID = identifier;
            _filePath = path;
            _summary = fileSummary;
            _imageTypeID = imageTypeID;
            // Both type ids start equal, so the metadata stays clean until ImageTypeID is set to
            // something else.
            _originalImageTypeID = imageTypeID;
            _imageName = name;
            _imageAuthor = author;
            _imageDescription = description;
            _imageIsPublished = isPublished;
            _imageGroupName = groupName;
            _isMetadataDirty = false;
            _isImageDirty = false;
            _imageWidth = 0;
            _imageHeight = 0;
        }

        /// <summary>
        /// Name, description, author and group become empty strings and the image is unpublished.
        /// </summary>
        public ImageFile(int identifier,
                         string path,
                         string fileSummary,
                         int imageTypeID)
            : this(identifier, path, fileSummary, imageTypeID, "", "", "", false, "")
        { }

        #endregion -| Constructors |-

        #region -| Properties |-

        public int ImageID
        {
            get { return _imageID; }
        }

        public int ImageTypeID
        {
            get { return _imageTypeID; }
            set
            {
                _imageTypeID = value;
                // Recomputed on every set, so returning to the original clears it: with original
                // 3, setting 5 marks it dirty and setting 3 again clears it.
                _isMetadataDirty = (_imageTypeID != _originalImageTypeID);
            }
        }

        public string ImageName
        {
            get { return _imageName; }
        }

        public string ImageAuthor
        {
            get { return _imageAuthor; }
        }

        public string ImageDescription
        {
            get { return _imageDescription; }
        }

        public string GroupName
        {
            get { return _imageGroupName; }
        }

        public bool ImageIsPublished
        {
            get { return _imageIsPublished; }
        }

        public string FilePath
        {
            // Each read checks the file system, so a source file deleted after construction reads
            // as null.
            get { return GetFilePathIfExists(_filePath); }
        }

        public string WorkFilePath
        {
            get { return GetFilePathIfExists(_workFilePath); }
            set
            {
                _workFilePath = value;
                // The comparison uses the stored strings rather than the getter, so the flag
                // reflects the assigned path even when that file does not exist.
                _isImageDirty = _workFilePath != _filePath;
            }
        }

        public string FittedFilePath
        {
            get { return GetFilePathIfExists(_fittedFilePath); }
            set { _fittedFilePath = value; }
        }

        /// <summary>
        /// Raw summary information read from zip manifest
        /// </summary>
        /// <remarks>If summary is valid, then image is valid</remarks>
        public string Summary
        {
            get { return _summary; }
        }

        public bool IsImageDirty
        {
            get { return _isImageDirty; }
        }

        public bool IsMetadataDirty
        {
            get { return _isMetadataDirty; }
        }

        /// <summary>
        /// Not dirty-tracked and not copied by GetDto or UpdateFromDto.
        /// </summary>
        public int ImageVersion { get; set; }

        public int ImageWidth
        {
            get { return _imageWidth; }
            set { _imageWidth = value; }
        }

        public int ImageHeight
        {
            get { return _imageHeight; }
            set { _imageHeight = value; }
        }

        #endregion -| Properties |-

        #region -| Methods |-

        /// <summary>
        /// Goes through the setters so both dirty flags are recomputed to false; the fitted path,
        /// width, height and version are left as they are.
        /// </summary>
        public void Reset()
        {
            ImageTypeID = _originalImageTypeID;
            WorkFilePath = _filePath;
        }

        /// <summary>
        /// Path fields are read through the getters, so any file missing on disk is copied as null.
        /// </summary>
        public ImageFileDto GetDto()
        {
            return new ImageFileDto()
            {
                FilePath = FilePath,
                FittedFilePath = FittedFilePath,
                ImageAuthor = ImageAuthor,
                ImageDescription = ImageDescription,
                ImageHeight = ImageHeight,
                ImageID = ImageID,
                ImageIsPublished = ImageIsPublished,
                ImageName = ImageName,
                ImageTypeID = ImageTypeID,
                ImageWidth = ImageWidth,
                IsImageDirty = IsImageDirty,
                IsMetadataDirty = IsMetadataDirty,
                OriginalImageTypeID = _originalImageTypeID,
                Summary = Summary,
                WorkFilePath = WorkFilePath,
                GroupName = GroupName
            };
        }

        /// <summary>
        /// The setters first recompute the dirty flags, then the DTO's own flags overwrite them, so
        /// the DTO's values win. The id and the other fixed fields are not taken from the DTO.
        /// </summary>
        public void UpdateFromDto(ImageFileDto transferObject)
        {
            FittedFilePath = transferObject.FittedFilePath;
            // A null work path in the DTO, for example from a file that was missing when the DTO
            // was made, replaces the stored work path with null.
            WorkFilePath = transferObject.WorkFilePath;
            ImageTypeID = transferObject.ImageTypeID;
            _isMetadataDirty = transferObject.IsMetadataDirty;
            _isImageDirty = transferObject.IsImageDirty;
            ImageWidth = transferObject.ImageWidth;
            ImageHeight = transferObject.ImageHeight;
        }

        /// <summary>
        /// Check for file that can be specified as NULL
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetFilePathIfExists(string path)
        {
            // A null path short-circuits; otherwise a path whose file is not on disk also gives
            // null.
            if (path == null) { return null; }
            else { return File.Exists(path) ? path : null; }
        }

        #endregion -| Methods |-
    }

    /// <summary>
    /// Plain public-field mirror of ImageFile for transfer; OriginalImageTypeID is filled by GetDto
    /// but not read back by UpdateFromDto.
    /// </summary>
    [Serializable]
    public sealed class ImageFileDto
    {
        public int ImageID;
        public string FilePath;
        public string FittedFilePath;
        public string WorkFilePath;
        public string Summary;
        public int ImageTypeID;
        public int OriginalImageTypeID;
        public string ImageName;
        public string ImageDescription;
        public bool ImageIsPublished;
        public string ImageAuthor;
        public bool IsMetadataDirty;
        public bool IsImageDirty;
        public int ImageWidth;
        public int ImageHeight;
        public string GroupName;
    }
}
