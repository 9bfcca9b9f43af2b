using System;
using System.IO;

using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Interfaces;
using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Models.Domain.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.FileStore
{
  /// <summary>
  /// Information that the middle-tier passes to the web-tier that is used to serve the requested file. If the file is in the internal store
  /// then the file contents are in Data and the middle-tier will delete the memory stream after the caller of GetFileDownloadInfo is finished.
  /// If the file is in the external store then the ExternalUri will contain the uri of the file to redirect to.
  /// </summary>
  public class FileDownloadInfo
  {
    /// <summary>
    /// Gets or sets the source type of the file.
    /// </summary>
    public ContentSourceType SourceType
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the external uri of the file.
    /// </summary>
    public Uri ExternalUri
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the content type of the file.
    /// </summary>
    public string ContentType
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the file name.
    /// </summary>
    public string Filename
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the file contents.
    /// </summary>
    public Stream Data
    {
      get;
      set;
    }
  }
}
