/*
 * Holds one credential set and the service host; AddGetuiServices builds the HTTP client's base
 * address from Host and AppId.
 */
using VelraTro.Model;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Configuration
{
    public class GtRequest : IRequest
    {
        [DisplayName("appId")]
        public string AppId { get; set; }

        [DisplayName("appKey")]
        public string AppKey { get; set; }

        [DisplayName("masterSecret")]
        public string MasterSecret { get; set; }

        [DisplayName("host")]
        public string Host { get; set; }
    }
}
