/*
 * Looks for a file by name, first in SysWOW64 and System32 under the system root and in their
 * drivers subfolders, then in each PATH entry in order. It stops at the first hit and returns that
 * full path through pfname. Failures and exceptions are written to the given text box instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;

class FindFileInPath
{
    public bool SearchInPath(string fname, System.Windows.Forms.TextBox logbox, out string pfname)
    {
        bool found = false;
        pfname = "";
        try
        {
            string sr = Environment.ExpandEnvironmentVariables("%SystemRoot%"); //SystemRoot ist normalerweise c:\Windows oder e:\Winnt.

            string sr_32 = sr + "\\" + "SysWOW64";

            List<string> tmplist = new List<string>() { sr_32, sr_32 + "\\drivers", sr + "\\System32", sr + "\\System32\\drivers" };

            string paths = Environment.ExpandEnvironmentVariables("%path%");
            string[] pathEntries = paths.Split(new char[] { ';' });
            foreach (string pathEntry in pathEntries)
            {
                tmplist.Add(pathEntry);
            }
            for (int i = 0; i < tmplist.Count; i++)
            {
                // Avoids a doubled separator: for x.dll, both "C:\Tools\" and "C:\Tools" give
                // "C:\Tools\x.dll".
                if (tmplist[i].EndsWith("\\"))
                {
                    pfname = tmplist[i] + fname;
                }
                else
                {
                    pfname = tmplist[i] + "\\" + fname;
                }
                if (File.Exists(pfname))
                {
                    found = true;
                    break;
                }
            }
            // Lists every folder that was tried, so the log shows the whole search order.
            if (!found)
            {
                logbox.AppendText("SearchInPath failed! File '" + fname + "' not found in:\n");
                foreach (string s in tmplist)
                {
                    logbox.AppendText("    '" + s + "'\n");
                }
            }
        }
        catch (Exception e)
        {
            logbox.AppendText("SearchInPath failed (Filename: '" + fname + "')! Exception: '" + e.Message + "'\n");
        }
        return found;
    }
}
