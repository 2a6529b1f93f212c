using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;

namespace EAOCCLHFKKFDEBAMBCHECCANDJLNICADEMME
{
    internal class NGBMEPMLOBDNNKFMELAEENGPPLPGECDIJGDB : Drawable
    {
    }
}
