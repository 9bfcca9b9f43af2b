/*
 * Holds one image's bytes with its description, type, name, version, publish flag and the ID of a
 * related file, each read and written through a plain property over a private field. It carries no
 * serialization attributes, unlike the data-contract entities beside it.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
	public class ProjectImage : EntityBase
	{
	    private int _relatedFileId;
        private byte[] _image;
        private string _description;
        private bool _isPublished;
        private string _imageType;
	    private string _name;
        private int _version;

		public ProjectImage() { }

        public int RelatedFileID
        {
            get { return _relatedFileId; }
            set { _relatedFileId = value; }
        }

        /// <summary>
        /// The getter and setter pass the array reference through unchanged, and the field is null
        /// until an array is assigned.
        /// </summary>
        public byte[] Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool IsPublished
        {
            get { return _isPublished; }
            set { _isPublished = value; }
        }

	    public string ImageType
	    {
	        get { return _imageType; }
	        set { _imageType = value; }
	    }

	    public string Name
	    {
	        get { return _name; }
	        set { _name = value; }
	    }

        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

	}
}
