// Stand-in for the outside icon library Etier.IconHelper, which no package registry serves and
// whose Windows shell calls do not exist under Mono. Only the members that MainForm calls.
using System.IO;

namespace Etier.IconHelper
{
    public static class IconReader
    {
        /// <summary>
        /// The type name as Windows words it for a type with no registered description: "TXT File"
        /// for notes.txt, and "File" for a file with no extension.
        /// </summary>
        public static string GetFileTypeName(string filePath)
        {
            string extension = Path.GetExtension(filePath).TrimStart('.');
            if (extension == "")
            {
                return "File";
            }
            return extension.ToUpperInvariant() + " File";
        }
    }
}
