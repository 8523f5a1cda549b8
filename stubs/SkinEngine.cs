// Stand-in for the IrisSkin skin engine: it keeps what the designer sets and skins nothing.
using System.ComponentModel;
using System.IO;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component owner)
        {
        }

        public string SerialNumber { get; set; }

        public string SkinFile { get; set; }

        public Stream SkinStreamMain { get; set; }
    }
}
