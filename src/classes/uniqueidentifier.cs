/*
 * Reads the SID of the first child of the local computer's WinNT directory entry and returns its
 * account-domain part, the machine SID.
 */
using System;
using System.Security.Principal;
using System.DirectoryServices;
using System.Linq;

namespace SudokuGenerator.classes
{
    public class UniqueIdentifier
    {
        public static SecurityIdentifier GetComputerSid()
        {
            byte[] sid;
            using (DirectoryEntry root = new DirectoryEntry(String.Format("WinNT://{0},Computer", Environment.MachineName)))
            using (DirectoryEntry child = root.Children.Cast<DirectoryEntry>().First<DirectoryEntry>())
                sid = (byte[])child.InvokeGet("objectSID");

            // AccountDomainSid drops the final relative ID, so S-1-5-21-x-y-z-500 becomes
            // S-1-5-21-x-y-z.
            SecurityIdentifier computerSid = new SecurityIdentifier(sid, 0);

            return computerSid.AccountDomainSid;
        }

    }

}
