using DYXDSDK.Common;

namespace DYSDK.Response.material
{
    /// <summary>
    /// Declares a response type that adds nothing to what DYResponse inherits.
    /// </summary>
    public class EditMaterialResponse : DYResponse
    {
    }
}
