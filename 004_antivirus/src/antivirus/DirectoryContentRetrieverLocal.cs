/*
 * Lists the children of one local directory, or the machine's non-network drives when the path is
 * null, as CheckedFileTreeView items for the tree view to show. GetVolumeLabel supplies drive
 * captions and falls back to null when a label cannot be read.
 */
using System.Collections.Generic;

namespace antivirus
{
    internal sealed class DirectoryContentRetrieverLocal : CheckedFileTreeView.DirectoryContentRetriever
    {
        /// <summary>
        /// Any exception from reading the label yields null, so the caller shows the bare root path
        /// instead.
        /// </summary>
        private static string GetVolumeLabel(System.IO.DriveInfo driveInfo)
        {
            try
            {
                return driveInfo.VolumeLabel;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        internal override List<CheckedFileTreeView.Item> RetrieveDirectoryContent(string path)
        {
            List<CheckedFileTreeView.Item> directoryContent = new List<CheckedFileTreeView.Item>();

            // A null path stands for the top level, so the else branch lists drives rather than a
            // directory.
            if (path != null)
            {
                System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(path);
                // Subdirectories are added before files. If access is denied partway, the items
                // already collected are still returned, while other exceptions reach the caller.
                try
                {
                    foreach (System.IO.DirectoryInfo childDirectoryInfo in directoryInfo.GetDirectories())
                    {
                        CheckedFileTreeView.Item directoryItem = new CheckedFileTreeView.Item(
                            childDirectoryInfo.FullName,
                            childDirectoryInfo.Name,
                            CheckedFileTreeView.ItemType.Directory);

                        directoryContent.Add(directoryItem);
                    }

                    foreach (System.IO.FileInfo fileInfo in directoryInfo.GetFiles())
                    {
                        CheckedFileTreeView.Item fileItem = new CheckedFileTreeView.Item(
                            fileInfo.FullName,
                            fileInfo.Name,
                            CheckedFileTreeView.ItemType.File);

                        directoryContent.Add(fileItem);
                    }
                }
                catch (System.UnauthorizedAccessException)
                {
                }
            }
            else
            {
                foreach (System.IO.DriveInfo driveInfo in System.IO.DriveInfo.GetDrives())
                {
                    // Network drives are left out. A drive labelled "Data" with the name "D:\"
                    // shows as "Data (D:\)", and without a label it shows "D:\". The IsReady flag
                    // travels with the item.
                    if (driveInfo.DriveType != System.IO.DriveType.Network)
                    {
                        string volumeLabel = GetVolumeLabel(driveInfo);

                        CheckedFileTreeView.Item driveItem = new CheckedFileTreeView.Item(
                            driveInfo.RootDirectory.FullName,
                            volumeLabel != null ? volumeLabel + " (" + driveInfo.Name + ")" : driveInfo.RootDirectory.FullName,
                            CheckedFileTreeView.ItemType.Directory,
                            driveInfo.IsReady);

                        directoryContent.Add(driveItem);
                    }
                }
            }

            return directoryContent;
        }
    }
}
