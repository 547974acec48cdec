/*
 * Names the kinds of note; CustomerNote comes first, so it is the default value.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Products.Dtos
{
    public enum NoteType
    {
        CustomerNote,
        SubmissionNote,
        DeskNote,
        AdminNote,

    }
}
