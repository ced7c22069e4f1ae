/*
 * Binds the auth reply's token and expire_time; GetAccessToken caches Token until ten minutes
 * before ExpireTime.
 */
using VelraTro.Model;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Response
{
    public class AuthResponse : IResponse
    {
        /// <summary>
        /// token过期时间，ms时间戳
        /// </summary>
        [DisplayName("token过期时间，ms时间戳")]
        [JsonProperty("expire_time")]
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// 接口调用凭据
        /// </summary>
        [DisplayName("接口调用凭据")]
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
