// Stand-in for an open Office document file (the part of Word's Document and PowerPoint's Presentation that 004 uses):
// a real OOXML file whose custom document properties are read when it opens and written into it (docProps/custom.xml)
// by Save and SaveAs; SaveAs first copies the file to its new place, as the document's content is not changed here.
using System.IO;
using System.IO.Packaging;
using StandIn.Office;

namespace StandIn.OfficeHosts
{
    public class PackageDocument
    {
        private readonly DocumentPropertyCollection _properties = new DocumentPropertyCollection();

        public PackageDocument(string path)
        {
            FullName = System.IO.Path.GetFullPath(path);
            using (Package package = Package.Open(FullName, FileMode.Open, FileAccess.Read))
            {
                _properties.Load(package);
            }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(FullName); }
        }

        public string Path
        {
            get { return System.IO.Path.GetDirectoryName(FullName); }
        }

        public string FullName { get; private set; }

        public object CustomDocumentProperties
        {
            get { return _properties; }
        }

        public DocumentPropertyCollection Properties
        {
            get { return _properties; }
        }

        public void Save()
        {
            using (Package package = Package.Open(FullName, FileMode.Open, FileAccess.ReadWrite))
            {
                _properties.Save(package);
            }
        }

        public void SaveAs(string fileName)
        {
            string path = System.IO.Path.GetFullPath(fileName);
            if (path != FullName)
            {
                File.Copy(FullName, path, true);
                FullName = path;
            }

            Save();
        }
    }
}
