/*
 * Sends single-target pushes by client id or by alias, as one message or as a batch, through
 * IGetuiClient. Every public overload forwards to one of four private helpers that differ only in
 * endpoint. Each helper calls ToSingleAsync, which posts the request and, after a token failure,
 * clears the cached token and retries. The helper then returns the reply's Data as one CidResponse
 * or throws FailException. Batch overloads without the isAsync flag send false.
 */
using VelraTro.Getui.Client.Interface;
using VelraTro.Getui.Client.Model.Enum;
using VelraTro.Getui.Client.Request;
using VelraTro.Getui.Client.Response;
using VelraTro.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTro.Getui.Client
{
    public class ToSingleClient : IToSingleClient, IDependency
    {
        private readonly IGetuiClient _getuiClient = null;

        public ToSingleClient(IGetuiClient getuiClient)
        {
            this._getuiClient = getuiClient;
        }

        #region 通过CId推送消息
        /// <summary>
        /// Each overload in this region posts its request unchanged to push/single/cid.
        /// </summary>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(NotificationTxtCidRequest request)
            => await this.ToSingleCidAsync(request);

        public async Task<CidResponse> ToSingleNotificationImgAsync(NotificationImgCidRequest request)
            => await this.ToSingleCidAsync(request);

        public async Task<CidResponse> ToSingleTransmissionAsync(TransmissionCidRequest request)
            => await this.ToSingleCidAsync(request);

        public async Task<CidResponse> ToSingleRevokeAsync(RevokeCidRequest request)
            => await this.ToSingleCidAsync(request);

        #endregion 通过CId推送消息

        #region 通过别名推送消息
        /// <summary>
        /// Alias-based counterparts of the requests above, posted to push/single/alias.
        /// </summary>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(NotificationTxtAliasRequest request)
            => await this.ToSingleAliasAsync(request);

        public async Task<CidResponse> ToSingleNotificationImgAsync(NotificationImgAliasRequest request)
            => await this.ToSingleAliasAsync(request);

        public async Task<CidResponse> ToSingleTransmissionAsync(TransmissionAliasRequest request)
            => await this.ToSingleAliasAsync(request);

        public async Task<CidResponse> ToSingleRevokeAsync(RevokeAliasRequest request)
             => await this.ToSingleAliasAsync(request);

        #endregion 通过别名推送消息

        #region 批量单推消息
        /// <summary>
        /// Each list is wrapped in a BatchRequest with its IsAsync flag and posted to
        /// push/single/batch/cid.
        /// </summary>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(IEnumerable<NotificationTxtCidRequest> request)
            => await this.ToSingleNotificationTxtAsync(false, request);

        public async Task<CidResponse> ToSingleNotificationTxtAsync(bool isAsync, IEnumerable<NotificationTxtCidRequest> request)
            => await this.ToSingleBatchCidAsync(new BatchRequest<NotificationTxtCidRequest>()
            {
                IsAsync = isAsync,
                MsgList = request
            });

        public async Task<CidResponse> ToSingleNotificationImgAsync(IEnumerable<NotificationImgCidRequest> request)
            => await this.ToSingleNotificationImgAsync(false, request);

        public async Task<CidResponse> ToSingleNotificationImgAsync(bool isAsync, IEnumerable<NotificationImgCidRequest> request)
            => await this.ToSingleBatchCidAsync(new BatchRequest<NotificationImgCidRequest>()
            {
                IsAsync = isAsync,
                MsgList = request
            });

        public async Task<CidResponse> ToSingleTransmissionAsync(IEnumerable<TransmissionCidRequest> request)
            => await this.ToSingleTransmissionAsync(false, request);

        public async Task<CidResponse> ToSingleTransmissionAsync(bool isAsync, IEnumerable<TransmissionCidRequest> request)
            => await this.ToSingleBatchCidAsync(new BatchRequest<TransmissionCidRequest>()
            {
                IsAsync = isAsync,
                MsgList = request
            });
        #endregion 批量单推消息

        #region 批量别名推消息
        /// <summary>
        /// Alias batches are built the same way and posted to push/single/batch/alias.
        /// </summary>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(IEnumerable<NotificationTxtAliasRequest> request)
            => await this.ToSingleNotificationTxtAsync(false, request);

        public async Task<CidResponse> ToSingleNotificationTxtAsync(bool isAsync, IEnumerable<NotificationTxtAliasRequest> request)
            => await this.ToSingleBatchAliasAsync(new BatchRequest<NotificationTxtAliasRequest>()
            {
                IsAsync = isAsync,
                MsgList = request
            });

        public async Task<CidResponse> ToSingleNotificationImgAsync(IEnumerable<NotificationImgAliasRequest> request)
            => await this.ToSingleNotificationImgAsync(false, request);

        public async Task<CidResponse> ToSingleNotificationImgAsync(bool isAsync, IEnumerable<NotificationImgAliasRequest> request)
            => await this.ToSingleBatchAliasAsync(new BatchRequest<NotificationImgAliasRequest>()
            {
                IsAsync = isAsync,
                MsgList = request
            });

        public async Task<CidResponse> ToSingleTransmissionAsync(IEnumerable<TransmissionAliasRequest> request)
            => await this.ToSingleTransmissionAsync(false, request);

        public async Task<CidResponse> ToSingleTransmissionAsync(bool isAsync, IEnumerable<TransmissionAliasRequest> request)
            => await this.ToSingleBatchAliasAsync(new BatchRequest<TransmissionAliasRequest>()
            {
                IsAsync = isAsync,
                MsgList = request
            });
    #endregion 批量别名推消息

    /// <summary>
    /// A null result, from an empty reply body, throws the localized push-failure message.
    /// Otherwise Data, TaskId and CId are each checked with HasVal, and a failed check throws with
    /// the server's Msg, which also covers a reply that still fails after the retries.
    /// </summary>
    private async Task<CidResponse> ToSingleCidAsync<Tin>(Tin request)
    {
        var result = await this.ToSingleAsync<CidResponse, Tin>(request, "push/single/cid");
        if (!result.HasVal()) throw new FailException(L.Get("Execute_Push_Failed", "执行别名单推失败"));
        if (!result.Data.HasVal() || !result.Data.TaskId.HasVal() || !result.Data.CId.HasVal()) throw new FailException(result.Msg);

        return result.Data;
    }

    /// <summary>
    /// Same checks as ToSingleCidAsync, applied to the push/single/alias reply.
    /// </summary>
    private async Task<CidResponse> ToSingleAliasAsync<Tin>(Tin request)
    {
        var result = await this.ToSingleAsync<CidResponse, Tin>(request, "push/single/alias");
        if (!result.HasVal()) throw new FailException(L.Get("Execute_Push_Failed", "执行别名单推失败"));
        if (!result.Data.HasVal() || !result.Data.TaskId.HasVal() || !result.Data.CId.HasVal()) throw new FailException(result.Msg);

        return result.Data;
    }

    /// <summary>
    /// Same checks as ToSingleCidAsync, applied to the push/single/batch/cid reply.
    /// </summary>
    private async Task<CidResponse> ToSingleBatchCidAsync<Tin>(Tin request)
    {
        var result = await this.ToSingleAsync<CidResponse, Tin>(request, "push/single/batch/cid");
        if (!result.HasVal()) throw new FailException(L.Get("Execute_Push_Failed", "执行别名单推失败"));
        if (!result.Data.HasVal() || !result.Data.TaskId.HasVal() || !result.Data.CId.HasVal()) throw new FailException(result.Msg);

        return result.Data;
    }

    /// <summary>
    /// Same checks as ToSingleCidAsync, applied to the push/single/batch/alias reply.
    /// </summary>
    private async Task<CidResponse> ToSingleBatchAliasAsync<Tin>(Tin request)
    {
        var result = await this.ToSingleAsync<CidResponse, Tin>(request, "push/single/batch/alias");
        if (!result.HasVal()) throw new FailException(L.Get("Execute_Push_Failed", "执行别名单推失败"));
        if (!result.Data.HasVal() || !result.Data.TaskId.HasVal() || !result.Data.CId.HasVal()) throw new FailException(result.Msg);

        return result.Data;
    }

    /// <summary>
    /// Posts up to five times. The first pass has no result yet, so it never clears the token. Each
    /// later pass runs only after IsRetry flagged the previous reply, and it clears the cached
    /// token so PostAsync fetches a new one before posting again. Trace: TOKENFAIL on tries 1 and 2
    /// and success on try 3 returns after three posts; five TOKENFAIL replies end the loop with i
    /// at 5 and return the last failing reply.
    /// </summary>
    private async Task<BaseDataResponse<Tout>> ToSingleAsync<Tout, Tin>(Tin request, string api)
    {
        int i = 0;
        BaseDataResponse<Tout> result = null;
        do
        {
            if (IsRetry(result))
            {
                await this._getuiClient.ClearAccessToken();
            }

            // PostAsync returns TOKENFAIL replies instead of throwing, which is what lets this
            // loop see them; other error codes throw out of the loop at once.
            result = await this._getuiClient.PostAsync<BaseDataResponse<Tout>, Tin>(request, api);
            i++;
        }
        while (IsRetry(result) && i < 5);

        return result;
    }

    private bool IsRetry(BaseResponse response)
    {
        // A null response, from an empty body, never retries. Besides the TOKENFAIL code, a msg
        // containing the localized token-error text, compared without regard to case, also counts
        // as a token failure.
        return response != null && (response.Code == Code.TOKENFAIL || response.Msg.Contains(L.Get("Token_Error_Invalid", "Token 错误/失效"), System.StringComparison.OrdinalIgnoreCase));
    }
}
}
