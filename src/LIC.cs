/*
 * Declares a licence lookup returning a native pointer and length.
 */
using System;


interface LIC
{
    int IGetLicence(string SearchString, bool ExactMatch, out IntPtr ptr, out int Length);
}
