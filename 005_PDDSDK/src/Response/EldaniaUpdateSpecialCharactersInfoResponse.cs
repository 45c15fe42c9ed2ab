/*
 * Declares no fields, so only what PDDResponse carries is read.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;

    public class EldaniaUpdateSpecialCharactersInfoResponse : PDDResponse
    {
    }
}
