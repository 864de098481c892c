// Stand-in for System.DirectoryServices, built off Windows only. The WinNT provider that
// UniqueIdentifier asks reads Windows' local accounts database, which these machines lack, and
// Mono's System.DirectoryServices speaks LDAP only. Only the members UniqueIdentifier calls are
// here: the machine's first account is its administrator, whose SID is made from the machine name.
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace System.DirectoryServices
{
    public class DirectoryEntry : System.ComponentModel.Component
    {
        private readonly string path;

        public DirectoryEntry(string path)
        {
            this.path = path;
        }

        public IEnumerable Children
        {
            get { return new DirectoryEntry[] { new DirectoryEntry(path + "/Administrator") }; }
        }

        /// <summary>
        /// Gives objectSID in binary form: S-1-5-21-x-y-z-500, where x, y and z come from the MD5
        /// of the machine name in the path, so one name always gives the same SID.
        /// </summary>
        public object InvokeGet(string propertyName)
        {
            string machine = path.Substring("WinNT://".Length).Split(',', '/')[0];
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(machine));
            SecurityIdentifier sid = new SecurityIdentifier(string.Format("S-1-5-21-{0}-{1}-{2}-500", BitConverter.ToUInt32(hash, 0), BitConverter.ToUInt32(hash, 4), BitConverter.ToUInt32(hash, 8)));
            byte[] binary = new byte[sid.BinaryLength];
            sid.GetBinaryForm(binary, 0);
            return binary;
        }
    }
}
