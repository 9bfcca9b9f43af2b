/*
 * Holds a file's raw bytes with its type and name. Data starts null until it is assigned.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.FileStore
{
    public class ProjectFile : EntityBase
    {
        public ProjectFile()
        {
        }

        public Byte[] Data { get; set; }

        public String FileType { get; set; }

        public String FileName { get; set; }
    }
}
