using System.Collections.Generic;
using Eto.Forms;

namespace Eto
{
    public partial class KeyConverterKlasse
    {
        /// <summary>
        /// Commands the key bindings list does not offer as unbound; the list shows every command
        /// as long as none is put here.
        /// </summary>
        public static readonly HashSet<KeyEventRelEnum> NichtAnzeigenHash = new HashSet<KeyEventRelEnum>();
    }
}
