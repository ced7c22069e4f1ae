/*
 * Sends single and batch push, transmission and revoke requests through IGetuiClient and returns
 * the Data part of the reply. Every method runs the same loop: it posts, and if the reply code is
 * TOKENFAIL, it calls ClearAccessToken and posts again. Any other code ends the loop, and that
 * reply's Data is returned as is. Single sends post the caller's request object directly to a cid
 * or alias path. Batch sends wrap the items in a ListCidRequest and post to a list path. Overloads
 * without isAsync pass false to the matching overload that takes it.
 */
using VelraTro.Getui.Client.Interface;
using VelraTro.Getui.Client.Model.Enum;
using VelraTro.Getui.Client.Request;
using VelraTro.Getui.Client.Response;
using VelraTro.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTro.Getui.Client.Service
{
    internal class ToSingleClient : IToSingleClient
    {
        /// <summary>
        /// The transport shared by every method; all posts and token clearing go through it.
        /// </summary>
        private IGetuiClient Client { get; }
        /// <summary>
        /// Receives IGetuiClient from dependency injection; the class itself holds no other state.
        /// </summary>
        public ToSingleClient(IGetuiClient client)
        {
            Client = client;
        }

        /// <summary>
        /// 单个推送 Txt，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(NotificationTxtCidRequest request)
        {
            // Result holder; the loop assigns it only once a reply with a code other than
            // TOKENFAIL is in hand.
            CidResponse cidResponse = null;

            // A null reply means a post is still due; setting it back to null is how a token
            // failure asks for a fresh post.
            BaseDataResponse<CidResponse> _cid = null;
            // Passes repeat while the reply code is TOKENFAIL and end on the first reply with any
            // other code.
            while (true)
            {
                if (_cid == null)
                {
                    // Posts the caller's request object unchanged; the reply carries a Code and a
                    // Data payload.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, NotificationTxtCidRequest>(request, "push/single/cid");
                }

                // Only TOKENFAIL is acted on; codes such as FAIL or PARAMFAIL fall through to the
                // same return path as SUCCESS.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        // Clearing comes before the repost, so the next PostAsync call runs after
                        // the token has been discarded.
                        await Client.ClearAccessToken();

                        // Resetting to null makes the next pass post again instead of re-reading
                        // the failed reply.
                        _cid = null;
                        // continue skips the Data assignment, so a TOKENFAIL reply is never handed
                        // back to the caller.
                        continue;
                }

                // Reached for every code other than TOKENFAIL; whatever Data that reply holds
                // becomes the result.
                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }
        /// <summary>
        /// 单个推送 Img，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationImgAsync(NotificationImgCidRequest request)
        {
            // Same token-retry loop as the text send; only the request type differs, and the post
            // goes to the same single-cid path.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    // The generic arguments fix both the reply shape and the serialized request
                    // type for this post.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, NotificationImgCidRequest>(request, "push/single/cid");
                }

                // A TOKENFAIL reply sends control back to the top of the loop with _cid null;
                // every other code exits.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 单个推送透传信息，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleTransmissionAsync(TransmissionCidRequest request)
        {
            // Transmission variant of the single-cid loop; the request passes through untouched.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, TransmissionCidRequest>(request, "push/single/cid");
                }

                // Example: TOKENFAIL on the first reply and SUCCESS on the second means two posts,
                // one token clear and the second reply's Data returned.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 单个撤回，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleRevokeAsync(RevokeCidRequest request)
        {
            // Revoke by client id uses the same post-and-retry loop as the sends above.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, RevokeCidRequest>(request, "push/single/cid");
                }

                // Any code other than TOKENFAIL, failure codes included, ends the loop after a
                // single pass.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 单个推送 Txt，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(NotificationTxtAliasRequest request)
        {
            // Alias variant of the text send: the loop is identical, and the post goes to the
            // single-alias path.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, NotificationTxtAliasRequest>(request, "push/single/alias");
                }

                // Token failures are handled here exactly as in the cid methods, so the two groups
                // stay interchangeable to callers.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 单个推送 Img，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationImgAsync(NotificationImgAliasRequest request)
        {
            // Image send by alias; same loop, posted to the single-alias path.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, NotificationImgAliasRequest>(request, "push/single/alias");
                }

                // Each TOKENFAIL costs one ClearAccessToken call followed by one more post.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 单个推送透传信息，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleTransmissionAsync(TransmissionAliasRequest request)
        {
            // Transmission by alias; same loop and path as the other single-alias sends.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, TransmissionAliasRequest>(request, "push/single/alias");
                }

                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 单个撤回，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleRevokeAsync(RevokeAliasRequest request)
        {
            // Revoke by alias; same loop, posted to the single-alias path.
            CidResponse cidResponse = null;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, RevokeAliasRequest>(request, "push/single/alias");
                }

                // The returned value is the Data of the first reply whose code is not TOKENFAIL.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 批量推送 Txt，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(IEnumerable<NotificationTxtCidRequest> request)
            => await ToSingleNotificationTxtAsync(false, request);

        /// <summary>
        /// 批量推送 Txt，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(bool isAsync, IEnumerable<NotificationTxtCidRequest> request)
        {
            // Null is returned if HasVal reports no items, and in that case no request is posted.
            CidResponse cidResponse = null;

            if (!request.HasVal())
                return cidResponse;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                // The batch wrapper is built inside this branch, so every repost after TOKENFAIL
                // creates a new ListCidRequest with a new RequestId from a new Random.
                if (_cid == null)
                {
                    // Only Ttl is set, at a fixed 14400000, so SettingRequest leaves strategy,
                    // speed and schedule time out of the JSON. TaskGroupName is the runtime type
                    // name of the sequence, not of its items: List`1 for a List<T>,
                    // NotificationTxtCidRequest[] for an array.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, ListCidRequest<NotificationTxtCidRequest>>(new ListCidRequest<NotificationTxtCidRequest>
                    {
                        Settings = new SettingRequest
                        {
                            Ttl = 14400000
                        },
                        RequestId = new Random().Next(),
                        TaskGroupName = request.GetType().Name,
                        IsAsync = isAsync,
                        MsgList = request
                    }, "push/list/cid");
                }

                // Handling of the reply matches the single sends: TOKENFAIL clears and reposts,
                // and anything else returns Data.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 批量推送 Img，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationImgAsync(IEnumerable<NotificationImgCidRequest> request)
            => await ToSingleNotificationImgAsync(false, request);
        /// <summary>
        /// 批量推送 Img，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationImgAsync(bool isAsync, IEnumerable<NotificationImgCidRequest> request)
        {
            // Empty input, as judged by HasVal, returns null before any post is made.
            CidResponse cidResponse = null;

            if (!request.HasVal())
                return cidResponse;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    // Same wrapper as the text batch: fixed Ttl, fresh RequestId, the caller's
                    // isAsync and the items as MsgList, posted to the list-cid path.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, ListCidRequest<NotificationImgCidRequest>>(new ListCidRequest<NotificationImgCidRequest>
                    {
                        Settings = new SettingRequest
                        {
                            Ttl = 14400000
                        },
                        RequestId = new Random().Next(),
                        TaskGroupName = request.GetType().Name,
                        IsAsync = isAsync,
                        MsgList = request
                    }, "push/list/cid");
                }

                // A batch that gets TOKENFAIL is resent in full, not item by item.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 批量推送透传信息，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleTransmissionAsync(IEnumerable<TransmissionCidRequest> request)
            => await ToSingleTransmissionAsync(false, request);
        /// <summary>
        /// 批量推送透传信息，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleTransmissionAsync(bool isAsync, IEnumerable<TransmissionCidRequest> request)
        {
            // Transmission batch by client id; it returns null early when HasVal reports no items.
            CidResponse cidResponse = null;

            if (!request.HasVal())
                return cidResponse;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    // Because the wrapper is rebuilt on each pass, a reposted batch reads the same
                    // request sequence again.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, ListCidRequest<TransmissionCidRequest>>(new ListCidRequest<TransmissionCidRequest>
                    {
                        Settings = new SettingRequest
                        {
                            Ttl = 14400000
                        },
                        RequestId = new Random().Next(),
                        TaskGroupName = request.GetType().Name,
                        IsAsync = isAsync,
                        MsgList = request
                    }, "push/list/cid");
                }

                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 批量推送 Txt，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(IEnumerable<NotificationTxtAliasRequest> request)
            => await ToSingleNotificationTxtAsync(false, request);

        /// <summary>
        /// 批量推送 Txt，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationTxtAsync(bool isAsync, IEnumerable<NotificationTxtAliasRequest> request)
        {
            // Text batch by alias; it returns null for input that HasVal rejects.
            CidResponse cidResponse = null;

            if (!request.HasVal())
                return cidResponse;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    // The alias batch uses the same wrapper fields as the cid batches and differs
                    // only in posting to the list-alias path.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, ListCidRequest<NotificationTxtAliasRequest>>(new ListCidRequest<NotificationTxtAliasRequest>
                    {
                        Settings = new SettingRequest
                        {
                            Ttl = 14400000
                        },
                        RequestId = new Random().Next(),
                        TaskGroupName = request.GetType().Name,
                        IsAsync = isAsync,
                        MsgList = request
                    }, "push/list/alias");
                }

                // The loop ends on the first reply whose code is not TOKENFAIL.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 批量推送 Img，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationImgAsync(IEnumerable<NotificationImgAliasRequest> request)
            => await ToSingleNotificationImgAsync(false, request);
        /// <summary>
        /// 批量推送 Img，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleNotificationImgAsync(bool isAsync, IEnumerable<NotificationImgAliasRequest> request)
        {
            // Image batch by alias; it returns null early when HasVal reports nothing to send.
            CidResponse cidResponse = null;

            if (!request.HasVal())
                return cidResponse;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    // Example: a string array of requests gives TaskGroupName
                    // NotificationImgAliasRequest[]; isAsync comes from the caller, or is false
                    // through the shorter overload.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, ListCidRequest<NotificationImgAliasRequest>>(new ListCidRequest<NotificationImgAliasRequest>
                    {
                        Settings = new SettingRequest
                        {
                            Ttl = 14400000
                        },
                        RequestId = new Random().Next(),
                        TaskGroupName = request.GetType().Name,
                        IsAsync = isAsync,
                        MsgList = request
                    }, "push/list/alias");
                }

                // TOKENFAIL triggers ClearAccessToken and a rebuilt repost; other codes return
                // Data.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }

        /// <summary>
        /// 批量推送透传信息，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleTransmissionAsync(IEnumerable<TransmissionAliasRequest> request)
            => await ToSingleTransmissionAsync(false, request);
        /// <summary>
        /// 批量推送透传信息，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        public async Task<CidResponse> ToSingleTransmissionAsync(bool isAsync, IEnumerable<TransmissionAliasRequest> request)
        {
            // Transmission batch by alias; it returns null early when HasVal reports no items.
            CidResponse cidResponse = null;

            if (!request.HasVal())
                return cidResponse;

            BaseDataResponse<CidResponse> _cid = null;
            while (true)
            {
                if (_cid == null)
                {
                    // Posted to the list-alias path with the same fixed Ttl and a fresh RequestId
                    // on each pass.
                    _cid = await Client.PostAsync<BaseDataResponse<CidResponse>, ListCidRequest<TransmissionAliasRequest>>(new ListCidRequest<TransmissionAliasRequest>
                    {
                        Settings = new SettingRequest
                        {
                            Ttl = 14400000
                        },
                        RequestId = new Random().Next(),
                        TaskGroupName = request.GetType().Name,
                        IsAsync = isAsync,
                        MsgList = request
                    }, "push/list/alias");
                }

                // As in every method here, only TOKENFAIL leads to another post.
                switch (_cid.Code)
                {
                    case Code.TOKENFAIL:
                        await Client.ClearAccessToken();

                        _cid = null;
                        continue;
                }

                cidResponse = _cid.Data;
                break;
            }

            return cidResponse;
        }
    }
}
