/*
 * Transport for ToSingleClient: PostAsync posts a request to a relative API path, and
 * ClearAccessToken runs after a TOKENFAIL reply.
 */
using VelraTro.Getui.Client.Response;
using VelraTro.Model;
using System.Threading.Tasks;

namespace VelraTro.Getui.Client.Interface
{
    public interface IGetuiClient : IDependency
    {
        Task<bool> ClearAccessToken();

        Task<Tout> PostAsync<Tout, Tin>(Tin t, string api)
            where Tout : BaseResponse;
    }
}
