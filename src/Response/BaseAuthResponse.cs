/*
 * Declares an empty response type that only implements IResponse.
 */
using VelraTro.Model;

namespace VelraTro.Getui.Client.Response
{
    public class BaseAuthResponse : IResponse
    {
    }
}
