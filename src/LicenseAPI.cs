/*
 * Checks a licence record from a native licence library. The record arrives as XML bytes and is
 * parsed, and its fields are hashed with a caller-supplied suffix and compared with the stored
 * licence string. The 64-bit or 32-bit import class is picked once, in the constructor, by
 * checking for SysWOW64. Expiry is checked separately, in IsValidByExpiryDate.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

class LicenceAPI
{
    private LIC LIF;

    public LicenceAPI()
    {
        if (Directory.Exists(@"C:\Windows\SysWOW64\"))
        {
            LIF = new LIC64();
        }
        else
        {
            LIF = new LIC32();
        }

    }
    public bool CheckApolloLicence(string App, string Option, string serstring, string hash)
    {
        IntPtr p;
        int size = 0;
        int ret;

        // The memory behind p stays with the native library; this code only copies size bytes out
        // of it.
        ret = LIF.IGetLicence("APPLICATION=" + App + ";OPTION=" + Option, true, out p, out size);

        byte[] m_bytes = new byte[size];
        System.Runtime.InteropServices.Marshal.Copy(p, m_bytes, 0, size);
        string zk = "";
        for (int i = 0; i < size; i++)
        {
            // Each byte becomes the char with the same code, 0 to 255, so the buffer is read as
            // single-byte text.
            zk = zk.Insert(zk.Length, System.Convert.ToChar(m_bytes[i]).ToString());
        }
        string all = "";

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(zk);

        XmlElement root = xmlDoc.DocumentElement;
        if (root.ChildNodes.Count == 0)
        {
            return false;
        }
        string serno = "";
        string exdate = "";
        string licstring = "";

        foreach (XmlElement childNode in root.ChildNodes)
        {
            if (childNode.Attributes.Count >= 1)
            {
                foreach (XmlElement lcNode in childNode.ChildNodes)
                {
                    if (lcNode.Name.Equals("SERIALNUMBER")) serno = lcNode.InnerText;
                    if (lcNode.Name.Equals("EXPIRATIONDATE")) exdate = lcNode.InnerText;
                    // The else pairs only with the LICENCESTRING test, so the text of every other
                    // field, serial number and expiry date included, is appended to all in
                    // document order.
                    if (lcNode.Name.Equals("LICENCESTRING")) licstring = lcNode.InnerText.Replace(" ", "").ToLower();
                    else all += lcNode.InnerText;
                }
            }

        }

        string cs = ComputeHashString(all, hash).Replace(" ", "").ToLower();
        bool checkresult = false;

        // The licence string is compared only when the serial number contains serstring or "sales"
        // in any case; otherwise the result stays false.
        if (serno.Contains(serstring) || serno.ToLower().Contains("sales"))
        {
            checkresult = licstring.Equals(cs);
        }

        return checkresult;
    }

    private string ComputeHashString(string text, string adder)
    {
        string str = text + adder;
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] bytes = Encoding.UTF8.GetBytes((string)str);
        byte[] hh = md5.ComputeHash(bytes);
        string ret = "";
        for (int i = 0; i < hh.Length; i++)
        {
            // Bytes become uppercase hex pairs joined by spaces, so a 16-byte MD5 gives 47
            // characters; the caller removes the spaces and lowercases the text before comparing.
            ret += String.Format("{0}", (string)hh[i].ToString("X2"));
            if (i != hh.Length - 1) ret += " ";
        }

        return ret;
    }
    public bool IsValidByExpiryDate(string ExpDate)
    {
        char ch = '.';

        // Dates are day, month and year separated by dots, or by hyphens if a hyphen appears;
        // "31-12-2030" stays valid through that day.
        if (ExpDate.Contains("-")) ch = '-';

        int day = 1;
        int month = 1;
        int year = 1999;
        string[] dates;
        dates = ExpDate.Split(ch);
        if (dates.Length == 3)
        {
            // The 99.99.9999 marker must return before parsing, because month 99 would make the
            // DateTime constructor throw.
            if (ExpDate == "99.99.9999") return true;
            day = int.Parse(dates[0]);
            month = int.Parse(dates[1]);
            year = int.Parse(dates[2]);
        }

        // Text that does not split into three parts keeps the defaults, 1 January 1999, which is
        // already past.
        DateTime dt = new DateTime(year, month, day);
        if (DateTime.Today <= dt.Date)
        {
            return true;
        }
        return false;
    }
}
/// <summary>
/// LIC32 loads SinusLM.dll through the normal DLL search order, while LIC64 names the copy in
/// SysWOW64.
/// </summary>
class LIC32 : LIC
{
    [DllImport("SinusLM.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int GetLicence(string SearchString, bool ExactMatch, out System.IntPtr ptr, out int Length);

    public int IGetLicence(string SearchString, bool ExactMatch, out System.IntPtr ptr, out int Length)
    {
        return GetLicence(SearchString, ExactMatch, out ptr, out Length);
    }
}
class LIC64 : LIC
{
    [DllImport("C:\\Windows\\SysWOW64\\SinusLM.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int GetLicence(string SearchString, bool ExactMatch, out System.IntPtr ptr, out int Length);

    public int IGetLicence(string SearchString, bool ExactMatch, out System.IntPtr ptr, out int Length)
    {
        return GetLicence(SearchString, ExactMatch, out ptr, out Length);
    }
}
