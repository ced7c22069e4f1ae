/*
 * Sends JSON requests to the push service's HTTP API and turns the replies into typed responses,
 * throwing FailException on unexpected status codes or error codes. The public PostAsync first
 * attaches an access token. GetAccessToken takes that token from the cache, or gets it with a
 * signed auth request and caches it per app id. The auth request itself goes through the private
 * PostAsync with token loading off. ClearAccessToken deletes the cached token so the next call
 * fetches a fresh one.
 */
using VelraTro.Getui.Client.Configuration;
using VelraTro.Getui.Client.Interface;
using VelraTro.Getui.Client.Model.Enum;
using VelraTro.Getui.Client.Request;
using VelraTro.Getui.Client.Response;
using VelraTro.Json;
using VelraTro.Model;
using Microsoft.Extensions.Caching;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace VelraTro.Getui.Client
{
    public class GetuiClient : IGetuiClient, IDependency
    {
        private readonly ICache _cache = null;
        private readonly IHttpClientFactory _factory = null;
        /// <summary>
        /// {0} takes the configured AppId, so each app keeps its own cached token; ClearAccessToken
        /// and GetAccessToken must build the key the same way.
        /// </summary>
        private const string _accessTokenFormatCacheKey = "VelraTro.Getui.Client.Getui:{0}:AccessToken";
        private readonly IConfiguration _configuration = null;
        private readonly JsonMediaTypeFormatter _formatter = null;

        public GetuiClient(ICache cache, IHttpClientFactory factory, IConfiguration configuration)
        {
            this._cache = cache;
            this._configuration = configuration;
            this._factory = factory;            
            this._formatter = new JsonMediaTypeFormatter()
            {
                SerializerSettings = Constant.WebApiSerializerSettings
            };
        }

        /// <summary>
        /// 发送POS请求
        /// </summary>
        /// <typeparam name="Tout">响应实体</typeparam>
        /// <typeparam name="Tin">请求实体</typeparam>
        /// <param name="t">请求实体</param>
        /// <param name="api">请求API</param>
        /// <returns>响应实体 <typeparamref name="Tout"/></returns>
        public async Task<Tout> PostAsync<Tout, Tin>(Tin t, string api)
            where Tout : BaseResponse
            => await this.PostAsync<Tout, Tin>(t, api, true);


        /// <summary>
        /// 清除AccessToken
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ClearAccessToken()
        {
            // _count counts removals, and 4 marks that the key was found absent. Trace: the key is
            // present and removed (count 1), the next pass finds it gone, count becomes 4, and the
            // method returns true. If the key is still present after three removals, the loop
            // stops at 3 and returns false.
            int _count = 0;
            GtRequest _gtConfig = await this.GetGetuiConfigAsync();
            if (!_gtConfig.HasVal()) throw new FailException(L.Get("Configure_Getui_Authorization", "请确认是否已配置个推相关授权信息"));

            string cacheKey = string.Format(_accessTokenFormatCacheKey, _gtConfig.AppId);
            do
            {
                if (await _cache.ExistAsync(cacheKey))
                {
                    await this._cache.RemoveAsync(cacheKey);
                    _count++;
                }
                else
                {
                    _count = 4;
                }
            }
            while (_count < 3);

            return _count == 4;
        }

        private async Task<string> GetAccessToken()
        {
            GtRequest _gtConfig = await this.GetGetuiConfigAsync();
            if (!_gtConfig.HasVal()) throw new FailException(L.Get("Configure_Getui_Authorization", "请确认是否已配置个推相关授权信息"));

            string cacheKey = string.Format(_accessTokenFormatCacheKey, _gtConfig.AppId);
            string _accessToken = await this._cache.RetrieveAsync<string>(cacheKey);
            // A missing or empty cached value triggers a fresh auth request; otherwise the cached
            // token is returned as is.
            if (!_accessToken.HasVal() || _accessToken.IsEmpty())
            {
                string _timeStamp = DateTimeHelper.ToTicks(DateTime.Now).ToString();
                // Token loading is off for the auth call; loading it would call GetAccessToken
                // again and recurse before any token exists.
                var _result = await this.PostAsync<BaseDataResponse<AuthResponse>, AuthRequest>(new AuthRequest
                {
                    AppKey = _gtConfig.AppKey,
                    TimeStamp = _timeStamp,
                    Sign = SHA256EncryptStr(_gtConfig.AppKey + _timeStamp + _gtConfig.MasterSecret)
                }, "auth", false);

                // A null result means the auth reply had an empty body; error codes other than
                // SUCCESS and TOKENFAIL have already thrown inside PostAsync.
                if (_result == null) throw new FailException(L.Get("GetGetui_AuthorizationCode_Failed", "获取个推授权码失败"));

                _accessToken = _result.Data.Token;
                // The cache gets ExpireTime minus ten minutes, so a token close to expiring is
                // fetched again instead of reused.
                await this._cache.StoreAsync(cacheKey, _accessToken, _result.Data.ExpireTime.AddMinutes(-10));
            }

            return _accessToken;
        }

        private async Task<GtRequest> GetGetuiConfigAsync()
        {
            // Only the first element of the Gt array is used; a missing or empty section yields
            // null, which callers test with HasVal before use.
            var _gtConfig = this._configuration.GetSection("Gt").Get<GtRequest[]>()?.FirstOrDefault();  
            return await Task.FromResult(_gtConfig);
        }

        private async Task<Tout> PostAsync<Tout, Tin>(Tin t, string api, bool isLoadToken)
            where Tout : BaseResponse
        {
            // A new client from the factory's "getui" registration is created and disposed on each
            // call, so the token header set below stays on this one client.
            using var _client = this._factory.CreateClient("getui");
            
            if (isLoadToken) _client.DefaultRequestHeaders.Add("token", await this.GetAccessToken());

            using HttpResponseMessage _response = await _client.PostAsync(api, t, this._formatter);
            // 400, 401 and 403 are let through so their JSON code and msg reach the checks below;
            // any other non-200 status throws with the numeric status and reason phrase.
            HttpStatusCode[] passStatus = new HttpStatusCode[] { HttpStatusCode.OK, HttpStatusCode.BadRequest, HttpStatusCode.Unauthorized, HttpStatusCode.Forbidden };
            if (!passStatus.Contains(_response.StatusCode))
            {
                throw new FailException((int)_response.StatusCode, _response.ReasonPhrase);
            }

            string _json = await _response.Content.ReadAsStringAsync();
            Tout _result = null;
            if (!string.IsNullOrWhiteSpace(_json)) _result = JsonConvert.DeserializeObject<Tout>(_json, Constant.WebApiSerializerSettings);

            // A null result comes from an empty body and is returned as null, so callers must
            // check for it. TOKENFAIL goes back too, so the caller can clear the token and retry.
            if (_result == null || _result.Code == Code.SUCCESS || _result.Code == Code.TOKENFAIL) return _result;

            // Any other code throws here, before the caller sees the response.
            throw new FailException(_result.Code.GetText() + " " + _result.Msg);
        }

        /// <summary>
        /// Returns the SHA-256 digest of the UTF-8 bytes as lowercase hex: 32 bytes give 64
        /// characters, and a byte 0x0A is written as "0a".
        /// </summary>
        private string SHA256EncryptStr(string data)
        {
            byte[] sha256Bytes = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(data));
            var sb = new StringBuilder();
            for (int i = 0; i < sha256Bytes.Length; i++)
            {
                sb.Append(sha256Bytes[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
