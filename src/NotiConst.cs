/// <summary>
/// Names of notifications shared by senders and command registrations; a name must match exactly
/// for a registered command to run, as AppFacade does with START_UP.
/// </summary>
public class NotiConst {
    public const string START_UP = "StartUp";               //启动游戏
    public const string DISPATCH_MESSAGE = "DispatchMessage";   //消息分发
    public const string UPDATE_MESSAGE = "UpdateMessage";       //更新消息
    public const string UPDATE_EXTRACT = "UpdateExtract";       //更新解压
    public const string UPDATE_DOWNLOAD = "UpdateDownload";     //更新下载
    public const string UPDATE_DOWNLOAD_ERROR = "UpdateDownloadError";     //更新下载出错
    public const string UPDATE_PROGRESS = "UpdateProgress";     //更新进度
}
