namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of pddGoodsCpsUnitQueryRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class pddGoodsCpsUnitQueryResponse : PDDResponse
    {
    }
}
