// Stand-in for the outside icon library Etier.IconHelper, which no package registry serves and
// whose Windows shell calls do not exist under Mono. Only the members that MainForm calls.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Etier.IconHelper
{
    /// <summary>
    /// Keeps one icon per file type (extension) in a small and a large image list, at the same
    /// index in both.
    /// </summary>
    public class IconListManager
    {
        private ImageList _smallImageList;
        private ImageList _largeImageList;
        private Dictionary<string, int> _extensionList = new Dictionary<string, int>();

        public IconListManager(ImageList smallImageList, ImageList largeImageList)
        {
            _smallImageList = smallImageList;
            _largeImageList = largeImageList;
        }

        public int AddFileIcon(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLowerInvariant();
            int index;
            if (_extensionList.TryGetValue(extension, out index))
            {
                return index;
            }

            index = _smallImageList.Images.Count;
            using (Icon icon = Icon.ExtractAssociatedIcon(filePath))
            {
                _smallImageList.Images.Add(icon);
                _largeImageList.Images.Add(icon);
            }
            _extensionList.Add(extension, index);
            return index;
        }
    }
}
