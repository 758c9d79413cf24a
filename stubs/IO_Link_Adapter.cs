// Stand-in for ME.Test.IO_Link_Adapter: the factory-mode key. Its hash is this project's own, not the library's.
using System.Linq;

namespace ME.Test.IO_Link_Adapter
{
    public class Authentification
    {
        public uint GenerateHashCode(char[] productCode, char[] serialNumber)
        {
            uint hash = 17;
            foreach (char zeichen in productCode.Concat(serialNumber)) hash = unchecked(hash * 31 + zeichen);
            return hash;
        }
    }
}
