namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of pddGoodsCpsMallUnitCreateRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class pddGoodsCpsMallUnitCreateResponse : PDDResponse
    {
    }
}
