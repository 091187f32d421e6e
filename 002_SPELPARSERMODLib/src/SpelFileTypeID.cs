/*
 * Six file kind codes, 0 through 5, exposed to COM under a fixed Guid; renumbering changes the
 * integers passed across interop.
 */
using System;
using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("ABE2E9B0-3025-4BBE-B8FD-EA931EB14062")]
    public enum SpelFileTypeID
    {
        SPEL_FTID_PRGOGRAM = 0,
        SPEL_FTID_INCLUDE = 1,
        SPEL_FTID_IOLABEL = 2,
        SPEL_FTID_ERRLABEL = 3,
        SPEL_FTID_VISPRJ = 4,
        SPEL_FTID_GUIBPRJ = 5
    }
}
