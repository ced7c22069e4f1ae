using VelraTro.Getui.Client.Request;
using VelraTro.Getui.Client.Response;
using VelraTro.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTro.Getui.Client.Interface
{
    /// <summary>
    /// Push and revoke operations for a single target or a list, addressed by cid or by alias. Each
    /// returns the service response, with a token failure already retried.
    /// </summary>
    public interface IToSingleClient : IDependency
    {
        /// <summary>
        /// 单个推送 Txt，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationTxtAsync(NotificationTxtCidRequest request);

        /// <summary>
        /// 单个推送 Img，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationImgAsync(NotificationImgCidRequest request);

        /// <summary>
        /// 单个推送透传信息，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleTransmissionAsync(TransmissionCidRequest request);

        /// <summary>
        /// 单个撤回，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleRevokeAsync(RevokeCidRequest request);

        /// <summary>
        /// 单个推送 Txt，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationTxtAsync(NotificationTxtAliasRequest request);

        /// <summary>
        /// 单个推送 Img，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationImgAsync(NotificationImgAliasRequest request);

        /// <summary>
        /// 单个推送透传信息，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleTransmissionAsync(TransmissionAliasRequest request);

        /// <summary>
        /// 单个撤回，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleRevokeAsync(RevokeAliasRequest request);

        /// <summary>
        /// 批量推送 Txt，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationTxtAsync(IEnumerable<NotificationTxtCidRequest> request);

        /// <summary>
        /// 批量推送 Txt，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationTxtAsync(bool isAsync, IEnumerable<NotificationTxtCidRequest> request);


        /// <summary>
        /// 批量推送 Img，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationImgAsync(IEnumerable<NotificationImgCidRequest> request);
        /// <summary>
        /// 批量推送 Img，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationImgAsync(bool isAsync, IEnumerable<NotificationImgCidRequest> request);

        /// <summary>
        /// 批量推送透传信息，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleTransmissionAsync(IEnumerable<TransmissionCidRequest> request);
        /// <summary>
        /// 批量推送透传信息，使用个推 client_id（cid）
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleTransmissionAsync(bool isAsync, IEnumerable<TransmissionCidRequest> request);

        /// <summary>
        /// 批量推送 Txt，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationTxtAsync(IEnumerable<NotificationTxtAliasRequest> request);

        /// <summary>
        /// 批量推送 Txt，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationTxtAsync(bool isAsync, IEnumerable<NotificationTxtAliasRequest> request);


        /// <summary>
        /// 批量推送 Img，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationImgAsync(IEnumerable<NotificationImgAliasRequest> request);
        /// <summary>
        /// 批量推送 Img，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleNotificationImgAsync(bool isAsync, IEnumerable<NotificationImgAliasRequest> request);

        /// <summary>
        /// 批量推送透传信息，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleTransmissionAsync(IEnumerable<TransmissionAliasRequest> request);
        /// <summary>
        /// 批量推送透传信息，使用自定义 alias
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <returns></returns>
        Task<CidResponse> ToSingleTransmissionAsync(bool isAsync, IEnumerable<TransmissionAliasRequest> request);
    }
}
