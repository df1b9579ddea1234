/*
 * Static helpers that wrap native calls: parsing a version string, reading a CRC value and
 * generating a password into a native buffer.
 */
using guardxlib;
using guardxlib.commands;

namespace prineren
{
    public partial class CMFunctions
    {
        public static uint ToVersionNumber(string str)
        {
            uint ver;
            // Passes false as the second argument to the two-argument overload and returns its
            // result unchanged.
            return (ver = ToVersionNumber(str, false));
        }
        public static int MyGetCrc32FromCSID()
        {
            int ret = (int)Module1.GetCrc32FromCSID();
            return ret;
        }

        public static bool GeneratePassword(ref string Password, int Length)
        {
            bool ret = false;
            unsafe 
            {
                sbyte* psbPW = null;
                // Asks for a native buffer of exactly Length bytes.
                psbPW = (sbyte*)Module1.AllocateBuffer((uint)Length);
                if (psbPW != null)
                {
                    // Only a return of 1 counts as success; on any other result Password is left
                    // as it was and false is returned.
                    if (Module1.GeneratePassword(psbPW, (uint)Length) == 1)
                    {
                        Password = Module1.PtrToUtf8String(psbPW);
                        ret = true;
                    }
                    // The buffer is freed whether or not generation succeeded, and after the
                    // string has been copied out.
                    Module1.FreeBuffer(psbPW);
                }
            }
            return ret;
        }
    }
}
