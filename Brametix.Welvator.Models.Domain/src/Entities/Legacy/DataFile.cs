namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Simple object that holds a file name and file data.
    /// </summary>
    public class DataFile
    {
        /// <summary>
        /// The parameterless constructor leaves Name and Data null.
        /// </summary>
        public DataFile()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileData">The file data.</param>
        public DataFile(string fileName, byte[] fileData)
        {
            // The array reference is stored, not copied. Later changes to the caller's array show
            // through Data.
            this.Name = fileName;
            this.Data = fileData;
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the file data.
        /// </summary>
        /// <value>The file data.</value>
        public byte[] Data { get; set; }
    }
}
