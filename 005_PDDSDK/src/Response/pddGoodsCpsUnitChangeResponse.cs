namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of pddGoodsCpsUnitChangeRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class pddGoodsCpsUnitChangeResponse : PDDResponse
    {
    }
}
