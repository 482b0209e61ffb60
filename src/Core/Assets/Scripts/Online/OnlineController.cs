/*
 * Sends player, record, match and replay data to a remote game server over HTTPS using Unity's
 * WWW, and hands each parsed reply to a caller-supplied callback. Public API methods build a
 * request object from game settings and managers and start the RequestServerEnumerator coroutine.
 * That coroutine serializes the request with fastJSON, posts it to SERVER_PRE plus the
 * InterfaceEnum name, parses the reply into the given response type and reports an Error code
 * through FireCallback. All requests share one static pending-callback slot: UpdateAll skips while
 * it is set, and RequestQueue defers work until it clears. Replay files are LZMA-compressed before
 * upload and decompressed after download. Awake must run before any call, since it sets the
 * singleton and the device fields.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using fastJSON;

public class OnlineController : MonoBehaviour {
    /// <summary>
    /// Created on first use by JSONParam and then shared by every serialize and parse call in this
    /// class.
    /// </summary>
    private static JSONParameters jsonParam;
    private static JSONParameters JSONParam {
        get {
            if (jsonParam == null) {
                jsonParam = new JSONParameters();
                // With extensions off, fastJSON writes no type metadata into the JSON. With null
                // serialization off, unset members are omitted, so an unattached user or record
                // part is not sent at all.
                jsonParam.UseExtensions = false;
                jsonParam.SerializeNullValues = false;
            }
            return jsonParam;  
        }
    }

    /// <summary>
    /// Read once during static initialization; the fallback host is used when the environment
    /// variable is unset.
    /// </summary>
    private static String SERVER_HOST = Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "server.example";
    private static String SERVER_PRE = "https://" + SERVER_HOST + ":9814/d2/";
    /// <summary>
    /// Filled in doUpload: {0} match id, {1} user id, {2} the fileName field.
    /// </summary>
    private static String POST_URL_RECODE = "https://" + SERVER_HOST + ":8666/D2-replay_fo/replay?matchId={0}&userId={1}&fileName={2}";
    /// <summary>
    /// Filled in doDownLoad: {0} match id, {1} file name.
    /// </summary>
    private static String GET_URL_RECODE = "https://" + SERVER_HOST + ":8664/replay_fo/{0}/{1}";


    /// <summary>
    /// Assigned in Awake; Instance returns null until then.
    /// </summary>
    private static OnlineController instance;
    /// <summary>
    /// Holds the callback of the request in flight. Each request start overwrites it and
    /// FireCallback clears it, so only one callback is held at a time. Whichever coroutine finishes
    /// first receives the callback that was stored last.
    /// </summary>
    private static Constant.VoidObjectDelegate currentRequestCallback;
    /// <summary>
    /// One deferred action set by RequestQueue; it runs right after the next callback fires.
    /// </summary>
    private static Constant.VoidVoidDelegate queueCallback;

    /// <summary>
    /// Device identifiers read once in Awake and compared against saved values in
    /// UserUpdateRequestHasChanged.
    /// </summary>
    private String imei;
    private String imsi;
    private String mac;
    private String gsm;
    /// <summary>
    /// Version name with dots stripped, e.g. "1.2.3" becomes 123; int.Parse throws if any non-digit
    /// remains.
    /// </summary>
    private int version;

    public void Awake()
    {
        instance = this;
        imei = PlatformUtil.Instance.Sys_GetIMEI();
        imsi = PlatformUtil.Instance.Sys_GetIMSI();
        mac = PlatformUtil.Instance.Sys_GetMAC();
        gsm = PlatformUtil.Instance.Sys_GetGSM();
        version = int.Parse(PlatformUtil.Instance.Sys_GetVersionName().Replace(".", String.Empty));
        // Keeps the controller and its pending state alive across scene loads.
        GameObject.DontDestroyOnLoad(this.gameObject);
    }

    public static OnlineController Instance
    {
        get
        {
            return instance;
        }
    }

    //===========================API Start====================================
    #region 1.user/update api;
    /// <summary>
    /// 2.user update request callback 
    /// </summary>
    public void UpdateUserInfo(Constant.VoidObjectDelegate onRequestCallback)
    {
        RequestUserUpdate req = new RequestUserUpdate();
        // Sends only when some field differs from the saved state; otherwise no request starts and
        // the callback is never called.
        if (UserUpdateRequestHasChanged(req))
        {
            StartCoroutine(RequestServerEnumerator<ResponseUserUpdate>(InterfaceEnum.user, req, onRequestCallback));
        }
    }
    
    private bool UserUpdateRequestHasChanged(RequestUserUpdate request)
    {
        // Load fills the request with the state saved by OnUpdateUserInfoCallback, so each Change
        // call below compares against the last accepted upload.
        request.Load();
        // A missing id means no id has been saved yet; only then are the signature and channel
        // fields filled in.
        if (!request.id.HasValue)
        {
            request.sign = PlatformUtil.Instance.Sys_GetSign();
            request.wmChannel = PlatformUtil.Instance.Pay_GetWMChannelID();
            request.umengChannel =  PlatformUtil.Instance.Pay_GetUMengChannelID();
        }
        bool hasChanged = false;
        //Calculate auto upload params
        hasChanged |= request.ChangeName(GameSettings.HeroName);
        // |= rather than ||= logic: every Change call runs even after the first change, so the
        // request carries all current values instead of stopping at the first difference.
        hasChanged |= request.ChangeIcon(GameSettings.AvatarIndex);
        hasChanged |= request.ChangeCoinCount(GameSettings.CountCoin);
        hasChanged |= request.ChangeN2OCount(GameSettings.CountN2O);
        hasChanged |= request.ChangeExamPassCount(ArchiveInfoManager.PassCount);
        hasChanged |= request.ChangeIMEI(imei);
        hasChanged |= request.ChangeIMSI(imsi);
        hasChanged |= request.ChangeSkillPoint(ArchiveInfoManager.SkillPoint);
        hasChanged |= request.ChangeStarCount(LevelInfoManager.StarCount);
        hasChanged |= request.ChangeSMSPay(Payment.CurrencyPayedBySMS);
        hasChanged |= request.ChangeThirdPay(Payment.CurrencyPayedBy3RD);
        hasChanged |= request.ChangeCarIDs(CarInfoManager.GetUnlockCars());
        hasChanged |= request.ChangePaintIDs(PaintInfoManager.GetUnlockedPaints());
        hasChanged |= request.ChangeMac(mac);
        hasChanged |= request.ChangeGsm(gsm);
        hasChanged |= request.ChangeVersion(version);
        // Recomputed first so ChangeWealth compares a fresh value.
        WealthManager.UpdateWealth();
        hasChanged |= request.ChangeWealth(WealthManager.Wealth);

        return hasChanged;
    }

    /// <summary>
    /// 3.user update response callback
    /// </summary>
    public void OnUpdateUserInfoCallback(System.Object req, System.Object res)
    {
        // A null response comes from a network or parse failure. Nothing is saved, so the next
        // update sends the same differences again.
        if (res == null)
        {
            Debug.Log("OnUpdateUserInfoCallback error!");
            return;
        }
        ResponseUserUpdate response = res as ResponseUserUpdate;
        //4. save sys responsed params
        Debug.Log ("status:" + response.status + response.userId);
        OnlineSettings.SetIntProperty("OL_STATUS", response.status);

        RequestUserUpdate request = req as RequestUserUpdate;
        // When the server returns an id, it is stored in the request. Later loads then have an id
        // and skip the channel setup.
        if (response.userId.HasValue)
        {
            request.ChangeUserID(response.userId);
        }
        // Saving makes this request the baseline for the next change check.
        request.Save();
    }
    #endregion

    #region 2.update api;
    //Update api, user/update && records/update
    /// <summary>
    /// 2.user update request callback 
    /// </summary>
    public void UpdateAll()
    {
        // Also blocks while any other request's callback is pending, not only an earlier
        // UpdateAll.
        if (HasUnfinishedRequest ())
        {
            return;
        }
        // Users flagged by OnlineSettings never upload.
        if (OnlineSettings.IsBlackUser())
        {
            return;
        }

        RequestUpdate req = new RequestUpdate();
        RequestUserUpdate userReq = new RequestUserUpdate();
        bool hasChange = UserUpdateRequestHasChanged(userReq);
        if (hasChange)
        {
            req.user = userReq;
        }
        // May be null when nothing needs uploading; if the user part is also null, no request is
        // sent.
        req.records = LevelInfoManager.GetNeedUploadRecords();
        if (req.user != null || req.records != null)
        {
            // One call to the update endpoint carries both the user part and the records.
            StartCoroutine(RequestServerEnumerator<ResponseUpdate>(InterfaceEnum.update, req, OnUpdateAllCallback));
        }
    }

    /// <summary>
    /// 3.user update response callback
    /// </summary>
    public void OnUpdateAllCallback(System.Object req, System.Object res, int error)
    {
        if (res == null)
        {
            Debug.Log("OnUpdateAllCallback error!");
            return;
        }
        ResponseUpdate response = res as ResponseUpdate;
        RequestUpdate request = req as RequestUpdate;
        // Reuses the single-user handler; if response.user is null it only logs and returns.
        OnUpdateUserInfoCallback(request.user, response.user);
        ResponseRecordUpdate[] records = response.records;
        if (records != null) {
            // Pairs each returned record with the sent record at the same index, so this relies on
            // the server answering in the same order, one result per sent record.
            for (int i = 0, imax = records.Length; i < imax; i++) {
                LevelInfo.UploadSuccess(request.records[i], records[i]);
            }
        }
    }
    #endregion

    #region 3.user/query top100 api;
    public void ListUsers(System.Object request, Constant.VoidObjectDelegate onRequestCallback)
    {
        // Passes the caller's request straight through; the reply is parsed as ResponseUserQuery.
        StartCoroutine(RequestServerEnumerator<ResponseUserQuery>(InterfaceEnum.userQuery, request, onRequestCallback));
    }
    #endregion

    #region 5. records/update
    public void UpdateRecord(System.Object request, Constant.VoidObjectDelegate onRequestCallback)
    {
        // Passes the caller's request straight through to the record endpoint.
        StartCoroutine(RequestServerEnumerator<ResponseRecordUpdate>(InterfaceEnum.record, request, onRequestCallback));
    }
    #endregion

    #region 6. records/query top8 api;
    public void ListRecords(System.Object request, Constant.VoidObjectDelegate onRequestCallback)
    {
        // Passes the caller's request straight through to the record query endpoint.
        StartCoroutine(RequestServerEnumerator<ResponseRecordQuery>(InterfaceEnum.recordQuery, request, onRequestCallback));
    }
    #endregion

    //===========================API End=================================
    #region v2.0 奖励赛 非道具化方式 API
    public void ListAwardRank(Constant.VoidObjectDelegate onRequestCallback)
    {
        RequestAwardRankQuery request = new RequestAwardRankQuery();
        request.userId = OnlineSettings.UserID;
        // The channel string must be numeric, or int.Parse throws before any request starts.
        request.wmChannel = int.Parse(Payment.GetWMChannelID());
        request.protocolVer = GameSettings.ProtocolVer;

        StartCoroutine(RequestServerEnumerator<ResponseAwardRank>(InterfaceEnum.match, request, onRequestCallback));
    }
    //老用户 带刷新的版本
    public void ListAwardRankUpdate (Constant.VoidObjectDelegate onRequestCallback)
    {
        RequestAwardRankUpdate request = new RequestAwardRankUpdate();
        
        //比赛请求信息
        request.matchQueryReq = new RequestAwardRankQuery();
        // The user id is left null in the match query; user data travels in userUpdateReq instead.
        request.matchQueryReq.userId = null ;
        request.matchQueryReq.wmChannel = int.Parse(Payment.GetWMChannelID());
        request.matchQueryReq.protocolVer = GameSettings.ProtocolVer;

        //用户请求信息
        RequestUserUpdate userReq = new RequestUserUpdate();
        bool hasChange = UserUpdateRequestHasChanged(userReq);
        if (hasChange)
        {
            // Attached only when changed; otherwise it stays null and is omitted from the JSON.
            request.userUpdateReq = userReq;
        }

        //发送请求消息
        StartCoroutine(RequestServerEnumerator<ResponseAwardRankUpdate>(InterfaceEnum.matchNewUser, request, onRequestCallback));
    }

    public void UploadGetAwardInfo(Constant.VoidObjectDelegate onRequestCallback)
    {
        RequestGetAwardQuery request = new RequestGetAwardQuery();
        // Requires AwardRankManager.CurrentEntity to be set before this call.
        request.matchId = AwardRankManager.CurrentEntity.matchId ;
        request.phoneNum = GameSettings.PhoneNumber ;
        request.protocolVer = GameSettings.ProtocolVer ;
        request.realName = GameSettings.RealName ;
        request.userId = OnlineSettings.UserID;
        request.userName = GameSettings.HeroName  ;
        StartCoroutine(RequestServerEnumerator<ResponseQueryBase>(InterfaceEnum.getAward, request, onRequestCallback));
    }

    public void GetMatchStartInfo(Constant.VoidObjectDelegate onRequestCallback)
    {
        RequestAIInfoQuery request = new RequestAIInfoQuery();
        request.matchId = AwardRankManager.CurrentEntity.matchId;
        request.protocolVer = GameSettings.ProtocolVer;
        request.userId = OnlineSettings.UserID;
        StartCoroutine(RequestServerEnumerator<ResponseAIInfo>(InterfaceEnum.matchStart, request, onRequestCallback));
    }

    public void UploadMatchRecode (Constant.VoidObjectDelegate onRequestCallback , int n2oCount , int crashCount , float recode)
    {
        RequestUploadAwardRankRecode request = new RequestUploadAwardRankRecode ();
        request.matchId = AwardRankManager.CurrentEntity.matchId ;
        request.protocolVer = GameSettings.ProtocolVer ;
        request.userId = OnlineSettings.UserID ;
        request.carId = CarInfoManager.GetCurrentCarInfo().GID;
        request.carLevel = CarInfoManager.GetCurrentCarInfo().CurrentMaxSpeedLevel;
        request.carPaint = CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().GID ;
        request.crashCount = crashCount ;
        // Seconds become hundredths, e.g. 12.3456 rounds to 12.35, times 100 gives about 1235.0,
        // and the outer Round absorbs floating error before the cast, giving 1235.
        request.matchTime = (int)Math.Round(Math.Round (recode , 2)*100);
        request.n2oCount = n2oCount ;
        request.phoneNum = GameSettings.PhoneNumber ;
        request.realName =  GameSettings.RealName;
        request.userName =  GameSettings.HeroName;
        StartCoroutine(RequestServerEnumerator<ResponseAwardRankRecode>(InterfaceEnum.matchFinish, request, onRequestCallback));
    }

    /// <summary>
    /// Zero is success; every code here is mapped to a message by GetOnlineErrorMsg and a title by
    /// GetOnlineErrorTitle.
    /// </summary>
    public enum Error{
        RESULT_ALREADY_AWARD = -6,
        RESULT_NO_MATCH = -5,
        RESULT_MATCH_FINISHED = -4,
        RESULT_INVALID_MATCHID = -3,
        RESULT_INVALID_USERID = -2,
        RESULT_BLACK = -1 ,
        SUCCESS = 0,
        SERVER_ERROR = 1,
        NETWORK_ERROR = 2,
        COIN_LACK_ERROR = 3,
        RECODE_FILE_NO_EXIT = 4,
   }
    private String PLAYBACK_UPLOAD_FILE_NAME = "recode.z7";
    /// <summary>
    /// Form field name under which the compressed replay bytes are posted.
    /// </summary>
    private String PLAYBACK_UPLOAD_FILE_HEAD = "recode";
    /// <summary>
    /// Reads the compressed replay written by UploadRecodeFile, posts it as form data, and reports
    /// through the callback UploadRecodeFile stored.
    /// </summary>
    private IEnumerator doUpload() {
        System.IO.FileInfo fi = new System.IO.FileInfo(Playback.UploadPath);
        System.IO.Stream sw = fi.OpenRead() ;
        if (sw == null)
        {
            FireCallback (null , null ,(int)OnlineController.Error.RECODE_FILE_NO_EXIT) ;
            yield break ;
        }
        // The whole file is read into memory in one buffer sized by its length.
        byte[] bytes =new byte[fi.Length] ;
        sw.Read (bytes ,0, bytes.Length) ;
        sw.Close ();
        sw.Dispose ();
        WWWForm newForm = new WWWForm ();
         newForm.AddBinaryData(PLAYBACK_UPLOAD_FILE_HEAD , bytes) ;
            
        int? userId = OnlineSettings.UserID;
        int? matchId = AwardRankManager.CurrentEntity.matchId;
        // fileName comes from UploadRecodeFile. A null match or user id formats as an empty string
        // in the URL.
        string url = String.Format( POST_URL_RECODE, matchId,  userId , fileName);
        WWW w = new WWW (url ,newForm) ;
        // Polls once per frame until the transfer finishes.
        while (!w.isDone)
        {
            yield return new WaitForEndOfFrame ();
        }
        // Only transport errors are checked; the response body is not read.
        if (w.error != null)
        {
            FireCallback (null , null , (int)OnlineController.Error.NETWORK_ERROR) ;
        }else{
             FireCallback (null , null , (int)OnlineController.Error.SUCCESS) ;
        }

        yield return new WaitForEndOfFrame ();
    }

    private string fileName ;
    public void UploadRecodeFile (Constant.VoidObjectDelegate onRequestCallback ,string filename)
    {
        // Stored before the existence check so that a missing file can still be reported through
        // FireCallback.
        currentRequestCallback = onRequestCallback;
        fileName = filename ;
        System.IO.FileInfo fi = new System.IO.FileInfo(Playback.Filepath);
        if (!fi.Exists)
        {
            FireCallback (null , null , (int)OnlineController.Error.RECODE_FILE_NO_EXIT) ;
            return ;                
        }
        // Any earlier compressed copy is removed before new compressed output is written to the
        // upload path.
        fi = new System.IO.FileInfo(Playback.UploadPath);
        if(fi.Exists)
        {
            fi.Delete();
        }
        //压缩
        CompressAndDecompress.CompressFileLZMA(Playback.Filepath ,Playback.UploadPath );
        // The upload runs as a coroutine, so this method returns before it completes.
        StartCoroutine (doUpload ());
    }

    public void ListMatchRank(System.Object request, Constant.VoidObjectDelegate onRequestCallback)
    {
        StartCoroutine(RequestServerEnumerator<ResponseAwarkRankQuery>(InterfaceEnum.matchRank, request, onRequestCallback));
    }

    #endregion

    #region v3.3 开放短信通道
    public void QuerySmsSupport(System.Object request, Constant.VoidObjectDelegate onRequestCallback)
    {
        StartCoroutine(RequestServerEnumerator<ResponseSmsSupport>(InterfaceEnum.smsSupport, request, onRequestCallback));
    }
    #endregion

    #region 服务器请求处理

    /// <summary>
    /// Uses the upload path as scratch space in both directions. It writes the downloaded bytes
    /// there, decompresses them into the replay path, then deletes the scratch file.
    /// </summary>
    private bool WriteReplayFile (byte[] data ,int length ) {
      
        System.IO.Stream sw = null;
        System.IO.FileInfo fi = new System.IO.FileInfo(Playback.UploadPath);
        if (fi.Exists)
            fi.Delete();
        sw = fi.Create();
       
        if (sw == null)
            return false;
				// Writes only the first length bytes of data.
				sw.Write (data ,0, length);
			
        sw.Flush();
        sw.Close();
        sw.Dispose();
        // Removes the old replay so decompression writes a fresh file.
        fi = new System.IO.FileInfo(Playback.Filepath);
        if(fi.Exists)
        {
            fi.Delete();
        }

        //解压文件
        CompressAndDecompress.DecompressFileLZMA(Playback.UploadPath ,Playback.Filepath );
        fi = new System.IO.FileInfo(Playback.UploadPath);
        if(fi.Exists)
        {
            fi.Delete();
        }
        return true;
    }

    /// <summary>
    /// Makes up to three attempts, three seconds apart. An attempt succeeds only with no error and
    /// a byte count equal to filesize.
    /// </summary>
    private IEnumerator doDownLoad(string name, int filesize, Constant.VoidObjectDelegate onRequestCallback)
    {
        currentRequestCallback = onRequestCallback;
        // Value throws if the current match has no id.
        int matchId = AwardRankManager.CurrentEntity.matchId.Value;
        string url = String.Format(GET_URL_RECODE, matchId , name) ;
        Debug.Log("file url:" + url);
        for (int i = 0; i < 3; i++)
        {
            WWW www = new WWW(url);
            yield return www;
            if (www.error == null)
            {
                Debug.Log("error1 : " + www.size +"         "+ (i + 1));
                // A size mismatch is treated as a failed attempt, which guards against a truncated
                // download.
                if (www.size == filesize)
                {
                    bool r = WriteReplayFile (www.bytes , www.size );
                    if (!r) {
                        FireCallback (null ,null ,(int)OnlineController.Error.SERVER_ERROR) ;
                    }else {
                        FireCallback (null , null , (int)OnlineController.Error.SUCCESS) ;
                    }
                    yield break;
                }
                else if(i == 2)
                {
                    // On the third attempt with a wrong size, SERVER_ERROR is reported once; the
                    // three-second wait still runs before the loop ends.
                    FireCallback (null ,null ,(int)OnlineController.Error.SERVER_ERROR);
                }
                yield return new WaitForSeconds(3);
            }
            else
            {
                if (i == 2)
                {
                    // The network error is reported only after the third failed attempt.
                    FireCallback (null ,null ,(int)OnlineController.Error.NETWORK_ERROR) ;
                }
                Debug.Log("error0 : " + www.error + "         "+ (i + 1));
                yield return new WaitForSeconds(3);
            }

            
        }
    }

    public void GetReplayFile(string filename, int filesize, Constant.VoidObjectDelegate onRequestCallback)
    {
        // Starts the download and returns immediately; the result arrives through
        // onRequestCallback.
        StartCoroutine(doDownLoad(filename, filesize, onRequestCallback));
    }
    #endregion

    #region Private Function

    /// <summary>
    /// Sends the request to the server interface given by action
    /// and passes the parsed response to onRequestCallback.
    /// </summary>
    /// <param name="action">Server interface.</param>
    /// <param name="request">Request object.</param>
    /// <param name="onRequestCallback">On request callback.</param>
    private IEnumerator RequestServerEnumerator<TypeResponse>(InterfaceEnum action, System.Object request, Constant.VoidObjectDelegate onRequestCallback)
    {
        // Overwrites any pending callback with this request's callback.
        currentRequestCallback = onRequestCallback;    

		    string param = JSON.ToJSON(request ,JSONParam);
        // Passing a body makes WWW send a POST. The enum name becomes the final path segment.
        WWW www = new WWW(SERVER_PRE + action, Utils.ConvertString2Bytes(param, true));
        yield return www;
        if (www.error == null)
        {
            try {
                string str = Utils.ConvertBytes2String(www.bytes, true);
                // A parse exception yields SERVER_ERROR, so callers can tell a bad body from
                // NETWORK_ERROR. If the callback itself throws, the catch fires again, but the
                // slot is already cleared so nothing more is invoked.
                TypeResponse response = JSON.ToObject<TypeResponse>(str, JSONParam);
                FireCallback (request , response , (int)OnlineController.Error.SUCCESS);
            }
            catch (Exception e){
                Debug.Log("JSON.ToObject Exception:"+ e.Message);  
                FireCallback (request , null , (int)OnlineController.Error.SERVER_ERROR) ;
            }
        }
        else
        {
            Debug.Log("request User info fail : " + www.error);
            FireCallback (request , null , (int)OnlineController.Error.NETWORK_ERROR) ;
        }
    }


    private bool HasUnfinishedRequest() {
        // A request counts as pending exactly while a callback is stored.
        return currentRequestCallback != null;
    }

    private void FireCallback(System.Object request, System.Object response, int errorCode)
    {
        if (currentRequestCallback != null) {
            // The slot is cleared before invoking, so a callback that starts a new request keeps
            // its own stored callback.
            Constant.VoidObjectDelegate callback = currentRequestCallback;
            currentRequestCallback = null;
            callback(request, response, errorCode);
            // The queued action runs after the callback and is then cleared.
            if (queueCallback != null) {
                queueCallback();
                queueCallback = null;
            }
        }
    }

    /// <summary>
    /// Runs onFinishCallback at once when idle. Otherwise it replaces any action already queued, so
    /// only the last one queued runs.
    /// </summary>
    public void RequestQueue(Constant.VoidVoidDelegate onFinishCallback) {
        if (currentRequestCallback != null) {
            queueCallback = onFinishCallback;
        } else {
            onFinishCallback();
        }
    }

    /// <summary>
    /// Names are used verbatim as URL path segments, so renaming an entry changes the endpoint it
    /// calls.
    /// </summary>
    enum InterfaceEnum {
        user, userQuery, record, recordQuery, update, match, matchNewUser, getAward, matchStart, matchFinish, matchRank , smsSupport
    }

    #endregion

    #region Error Message
    /// <summary>
    /// Maps each Error value to a localized string id. SUCCESS, RECODE_FILE_NO_EXIT and unknown
    /// codes all fall through to the last branch.
    /// </summary>
    public string GetOnlineErrorMsg(int error)
    {
        string str = String.Empty;
        if (error == (int) Error.RESULT_ALREADY_AWARD)
        {
            str = i18n.GetString (204);
        }else if (error ==  (int) Error.RESULT_NO_MATCH)
        {
            str = i18n.GetString (205);
        }else if (error ==  (int) Error.RESULT_MATCH_FINISHED)
        {
            str = i18n.GetString (206);
        }else if (error == (int) Error.RESULT_INVALID_MATCHID)
        {
            str =  i18n.GetString (207);
        }else if (error == (int) Error.RESULT_INVALID_USERID)
        {
            str = i18n.GetString (208);
        }else if (error == (int) Error.RESULT_BLACK)
        {
            str =i18n.GetString (209);
        }else if (error == (int) Error.SERVER_ERROR)
        {
            str = i18n.GetString (26);
        }else if (error == (int) Error.NETWORK_ERROR)
        {
            str = i18n.GetString (25);
        }else if (error == (int) Error.COIN_LACK_ERROR)
        {
            str = i18n.GetString (210);
        }else
        {
            str = i18n.GetString (211);
		}
		return str;

    }
    public string GetOnlineErrorTitle(int error)
    {
        string str = String.Empty;
        // Only server and network errors get their own titles; every other code shares the last
        // one.
        if (error == (int) Error.SERVER_ERROR)
        {
            str = i18n.GetString (24);
        }else if (error == (int) Error.NETWORK_ERROR)
        {
            str = i18n.GetString (23);
        }else
        {
            str = i18n.GetString (42);
        }
        return str ;
    }

    public void ShowErrorMessage(int error, GameObject parent, UIEventListener.VoidDelegate confirm = null, UIEventListener.VoidDelegate cancel = null)
    {
        String msg = "Retry?";
        string title = "Error";
        msg = Instance.GetOnlineErrorMsg(error);
        title = Instance.GetOnlineErrorTitle(error);
        // A confirm action is kept only for network and server errors; every other code shows an
        // alert instead.
        if (error != (int)OnlineController.Error.NETWORK_ERROR && error != (int)OnlineController.Error.SERVER_ERROR)
        {
            confirm = null;
        }
        if (confirm == null)
        {
            // The parent must carry an AbstractController. The alert uses cancel for both of its
            // actions.
            AbstractController controller = parent.gameObject.GetComponent<AbstractController>();
            AbstractController childController = (AbstractController)ComponentConstant.CreateAlert(null, controller, title, msg, cancel, cancel);
            UIPanel panel = childController.GetComponent<UIPanel>();
            // The alert panel gets depth 3, the same depth the dialog branch sets.
            panel.depth = 3;
        }
        else
        {
            DialogCommonController childController = null;
            childController = (DialogCommonController)ComponentConstant.CreateDialog(null, parent, null, title, msg, confirm, cancel);
            childController.SetDepth(3);
        }
    }

    #endregion

}
