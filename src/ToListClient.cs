/*
 * Receives an IGetuiClient through its constructor and keeps it in a read-only field; it declares
 * no other members.
 */
using VelraTro.Getui.Client.Interface;
using VelraTro.Model;

namespace VelraTro.Getui.Client
{
    public class ToListClient : IToListClient, IDependency
    {
        private readonly IGetuiClient _getuiClient = null;

        public ToListClient(IGetuiClient getuiClient)
        {
            this._getuiClient = getuiClient;
        }
    }
}
