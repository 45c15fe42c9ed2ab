/*
 * Edit reply type that declares no members beyond those of DYResponse.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class ProductEditV2Response : DYResponse
    {
    }
}
