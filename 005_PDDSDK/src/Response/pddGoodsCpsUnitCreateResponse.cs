namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of pddGoodsCpsUnitCreateRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class pddGoodsCpsUnitCreateResponse : PDDResponse
    {
    }
}
