// Stand-in for Aspose.Email, a paid library that can't be had here: only the members that Mbox2Pst calls.
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        // The stand-in has no licensed mode: it takes no key and unlocks nothing.
        public void SetLicense(Stream stream)
        {
        }
    }
}
