using System;
using System.Drawing;
using System.IO;

namespace GalneVan.Widgets.SysBatchBrowse
{
    /// <summary>
    /// The icon the shell shows for a file, for the batch browser's icon column.
    /// </summary>
    internal class SysIconExtractor
    {
        /// <summary>
        /// Returns the file's associated icon on Windows; null for a folder, and elsewhere (Mono's grid cannot paint an Icon
        /// in an image column), where the column shows its empty image.
        /// </summary>
        internal Icon Extract(string p_strPath)
        {
            // Any failure while reading the icon gives null, so the file still gets its row.
            try
            {
                // File.Exists is false for a folder, which is why folders always get null.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && File.Exists(p_strPath))
                    return Icon.ExtractAssociatedIcon(p_strPath);
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
