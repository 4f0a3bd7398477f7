// Stand-in for Windows file security (File.GetAccessControl / SetAccessControl), compiled in off Windows only:
// an Allow rule for Everyone becomes Unix permissions for all users on the file.
using System.Security.AccessControl;
using System.Security.Principal;
using Mono.Unix;

namespace System.IO
{
    public static class File
    {
        /// <summary>
        /// This stub builds rules only from the other-users read and write bits, as Allow rules for
        /// Everyone. The Windows call returns the file's whole access list, including owner, group
        /// and inherited entries.
        /// </summary>
        public static FileSecurity GetAccessControl(string path)
        {
            FileAccessPermissions permissions = new UnixFileInfo(UnixPath(path)).FileAccessPermissions;
            FileSecurity security = new FileSecurity();
            if ((permissions & FileAccessPermissions.OtherWrite) != 0)
            {
                security.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.Write, AccessControlType.Allow));
            }
            if ((permissions & FileAccessPermissions.OtherRead) != 0)
            {
                security.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.Read, AccessControlType.Allow));
            }
            return security;
        }

        public static void SetAccessControl(string path, FileSecurity fileSecurity)
        {
            UnixFileInfo file = new UnixFileInfo(UnixPath(path));
            FileAccessPermissions permissions = file.FileAccessPermissions;
            // Rules here can only add permission bits, never clear them. The Windows call applies
            // the given access list as a whole.
            foreach (FileSystemAccessRule rule in fileSecurity.GetAccessRules(true, false, typeof(NTAccount)))
            {
                if (rule.IdentityReference.Value != "Everyone" || rule.AccessControlType != AccessControlType.Allow)
                {
                    continue;
                }
                permissions |= FileAccessPermissions.UserRead | FileAccessPermissions.GroupRead | FileAccessPermissions.OtherRead;
                if ((rule.FileSystemRights & FileSystemRights.Write) != 0)
                {
                    permissions |= FileAccessPermissions.UserWrite | FileAccessPermissions.GroupWrite | FileAccessPermissions.OtherWrite;
                }
            }
            file.FileAccessPermissions = permissions;
        }

        private static string UnixPath(string path)
        {
            return path.Replace('\\', '/');
        }
    }
}
