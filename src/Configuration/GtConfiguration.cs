/*
 * Binds a configuration list of push credential sets under the display name Gt.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Configuration
{
    public class GtConfiguration
    {
        [DisplayName("Gt")]
        public IEnumerable<GtRequest> GtConfig { get; set; }
    }
}
