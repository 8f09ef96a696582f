/*
 * Looks for a folder by name, starting in the process's current directory and moving up one
 * ancestor at a time until a match is found or the root is passed.
 */
using System.IO;
using System.Linq;

namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    public static class DirectoryHelper
    {
        public static string FindFolderPath(string folderName, string parentFolderSubStringMustContain = null)
        {
            var targetDirectory = string.Empty;
            var parentDirectory = new DirectoryInfo(System.Environment.CurrentDirectory);
            var complete = false;
            while (!complete && parentDirectory != null)
            {
                // Searches the whole subtree, so each step up rescans the folders already searched
                // below it.
                var directories = parentDirectory.GetDirectories(folderName, SearchOption.AllDirectories);
                if (directories.Any())
                {
                    foreach (var directory in directories)
                    {
                        // The first match in enumeration order wins, and the optional substring
                        // only has to appear somewhere in the match's full path, not just in its
                        // parent.
                        if (directory.FullName.Contains(folderName) && (parentFolderSubStringMustContain == null || directory.FullName.Contains(parentFolderSubStringMustContain)))
                        {
                            complete = true;
                            targetDirectory = directory.FullName;
                            break;
                        }
                    }
                }
                parentDirectory = parentDirectory.Parent;
            }

            // Empty string when nothing matched all the way up to the root.
            return targetDirectory;
        }
    }
}
