/*
 * Keyword category codes exposed to COM, starting at 1; members without an explicit value take the
 * previous value plus one, so SPEL_KWID_SYSCONST is 2, SPEL_KWID_OUTLABEL is 4 and
 * SPEL_KWID_GUIB_RESULT is 10.
 */
using System;
using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("A642BC81-CCC7-47F0-B0B7-7AC33C552A28")]
    public enum SpelKeywordTypeID
    {
        SPEL_KWID_KEYWORD = 1,
        SPEL_KWID_SYSCONST,
        SPEL_KWID_INLABEL = 3,
        SPEL_KWID_OUTLABEL,
        SPEL_KWID_MEMLABEL,
        SPEL_KWID_ERRLABEL,
        SPEL_KWID_VIS_PROPERTY,
        SPEL_KWID_VIS_RESULT,
        SPEL_KWID_GUIB_PROPERTY,
        SPEL_KWID_GUIB_RESULT
    }
}
