using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using MiniJSON;
using System;
using SimpleJSON;

using Object = UnityEngine.Object;

///<summary>
///SDKUtility
///</summary>
public class SDKUtility : MonoBehaviour
{

    /// <summary>
    /// Set on first access to Instance; it remains null until then.
    /// </summary>
    private static SDKUtility instance = null;
    /// <summary>
    /// Lazily creates a GameObject named "SDKUtility", adds this component by name and caches it.
    /// Every StartCoroutine below runs on that object, so pending requests stop if it is destroyed
    /// or deactivated.
    /// </summary>
    public static SDKUtility Instance{
			get
			{
				if (instance == null)
				{
					GameObject go = new GameObject("SDKUtility");
					go.AddComponent("SDKUtility");
					instance = go.GetComponent<SDKUtility>();
				}
				return instance;
			}
    }
	public const string SDK_SERVERLIST = "SDKUtility.SDK_SERVERLIST";
	/// <summary>
	/// Event name dispatched by getFeedbackList with the feedback list.
	/// </summary>
	public const string GM_FEEDBACKINFO = "SDKUtility.GM_FEEDBACKINFO";
		public void noticeForm()
		{
			// Startup request to public/init/ carrying the build version, SDK version and channel
			// id; postNotice handles the reply.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["version"] = TGameSDK.Version;//客户端渠道包版本
			data["sdkversion"] = TGameSDK.SdkVersion;//SDK 版本
			data["partner_id"] = TGameSDK.PartnerId ;//客户端渠道ID
			StartCoroutine(postNotice( TGameSDK.MainServerURL + "public/init/"  + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));//主服务的地址，以/结尾
		}
		
		/// <summary>
		/// Logs the raw reply only when TGameSDK.SDKDebug is set. On success it reads
		/// content.noticelist for a notice popup and content.versiondata for a forced-upgrade
		/// prompt.
		/// </summary>
		private IEnumerator postNotice(string _URL_LINK)
		{			
			WWW www = new WWW(_URL_LINK);
			yield return www;
			
			LogString(www.text);
			
			// The cast requires the top-level JSON to be an object; a null decode ends the
			// coroutine silently.
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);		    
		    if (null == data) yield break;
		    String code = data["code"].ToString();
		    if("0" == data["code"].ToString())
		    {
		        Hashtable con = (Hashtable)data["content"];
		        Hashtable items = (Hashtable)con["versiondata"];
		        ArrayList list = (ArrayList)con["noticelist"];
		        // Only the first notice in the list is shown; any later entries are ignored.
		        if (list.Count > 0)
		        {
		            Hashtable item = (Hashtable)list[0];
                    OnPublicNotice((Hashtable)list[0]);
		        }
		        
		        //版本更新
		        if (null != items)
		        {
                    string enforce = items["enforce"].ToString();
		            // enforce is compared as text, so only a value whose ToString is "1" triggers
		            // the prompt.
		            if (enforce == "1")
		            {
                        // The tip panel gets an empty title, the upgrade text, and a hideButton
                        // entry, sent through the facade as a "ShowTipPanel" notification.
                        Params _params = new Params();
                        _params.Set("title", string.Empty);
                        _params.Set("text", items["upgradetext"].ToString());
                        _params.Set("hideButton", string.Empty);
		                ApplicationFacade.GetInstance().SendNotification("ShowTipPanel", _params);
		            }
		            
		        }
                
               
		    }		    
		}


        private void OnPublicNotice(Hashtable item)
        {
            // Loads the prefab registered for the PublicNotice popup and shows it with the
            // notice's title and its content, passed as "text".
            GameObject gameObject = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.PublicNotice], false);
            Params param = new Params();
            param.Set("TYPE", "type");
            param.Set("title", item["title"].ToString());
            param.Set("text" ,  item["content"].ToString());        
            UIManager.Instance.PopUI(gameObject, param);
        }

		//获取token
		public void  tokenForm(){
            print("tokenForm---------------");
			
			// Logs in against the main server with the token fields the platform SDK placed in
			// TGameSDK.TokenNode.
			Dictionary<string,string> data = new Dictionary<string,string>();

			print(string.Empty + TGameSDK.PartnerOpenId +  "   " + TGameSDK.PartnerId);
				
		    // Every TokenNode entry is copied as a string pair, so values of any type reach the
		    // server as text.
		    foreach (DictionaryEntry de in TGameSDK.TokenNode)		
            {		
				print("tokenform  ke:" + de.Key.ToString());			
                data[de.Key.ToString()] = de.Value.ToString();
            }

			// Set after the loop, so a TokenNode entry named partner_id is overwritten by
			// TGameSDK.PartnerId.
			data["partner_id"] =  TGameSDK.PartnerId;		//客户端渠道ID

            print("mainserverurl:");
            print( TGameSDK.MainServerURL);
			StartCoroutine(postTokenToMainServer(TGameSDK.MainServerURL + "public/token/"  + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));//主服务的地址，，以/结尾
		}
	
		/// <summary>
		/// Parses with SimpleJSON rather than MiniJSON; on code "0" it stores the session, account
		/// id and user name in TGameSDK and continues the login chain.
		/// </summary>
		public IEnumerator postTokenToMainServer(string _url)
		{
		    print("_ss");
			WWW www = new WWW(_url);
			yield return www;
			
			// A null parse result ends the coroutine with no message.
			JSONNode data = JSONNode.Parse(www.text);
		    print("WWW:");
		    print(www.text);
		    if (data == null) yield break;
		    print("code 1: " + data["code"].Value);
		    
		    String code = data["code"].Value;
		    print("code 2: " +  code);
			if(code == "0")
			{
				JSONNode content = data["content"];
			    TGameSDK.SessionId = content["sessionid"].Value;
			    TGameSDK.AccountId =  content["account_id"].Value;
			    TGameSDK.UserName = content["username"].Value;

                print("AccountId:" +  TGameSDK.AccountId);

                // Must come after the assignments above, since serverListForm signs and sends
                // AccountId and SessionId read from TGameSDK.
                serverListForm();
			    TGameSDK.getDeviceInfo();
			}
            else
            {  
               // Non-zero codes are parsed as integers and mapped to a display text, which is
               // queued as a notice.
               string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
               NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});
            }
		}

		
		//请求服务器列表
		public void  serverListForm(){
		
			// Requests the server list for the logged-in account, using the session from
			// postTokenToMainServer.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["sessionid"] =  TGameSDK.SessionId;
			StartCoroutine(postServerList( TGameSDK.MainServerURL +  "user/list" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		}
	
		/// <summary>
		/// On success the whole decoded reply, not just its content, is passed under "serverlist"
		/// to the login screen.
		/// </summary>
		public IEnumerator postServerList(string _url)
		{
			WWW www = new WWW(_url);
			yield return www;
			
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);

		    print("postServerList");
		    print(www.text);
			if (data == null) yield break;
			String code = data["code"].ToString();
			if(code == "0"){
				
				KEventArgs args = new KEventArgs();
                args.Set("serverlist",data);
			    // Delivered only if the login UI object exists at this exact hierarchy path;
			    // otherwise the list is dropped.
			    if( GameObject.Find("/UI Root/Manager/Login(Clone)"))
			        GameObject.Find("/UI Root/Manager/Login(Clone)").GetComponent<LoginUIContent>().OnServerListRet(args);
			}else{
                string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
                NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});
				print("------postServerList-----errorcode-------" + code);
			}
		}
		
		//订单服务
		public void orderForm(int num,string productId){
            print("-------orderForm--------");
			// Creates a purchase order on the main server for the selected area and product;
			// postOrder hands the result to the platform SDK.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			// The count goes over the wire as a string, for example 3 becomes "3".
			data["nums"] =  num + "";
			data["sessionid"] =  TGameSDK.SessionId;
            data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			data["product_id"] =  productId;
			StartCoroutine(postOrder( TGameSDK.MainServerURL +  "order/create" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		}
		
		/// <summary>
		/// Converts content.orderinfo into a flat SimpleJSON object and passes its text to
		/// TGameSDK.buyTGameSDK to start the platform payment.
		/// </summary>
		public IEnumerator postOrder(string _url)
		{
			WWW www = new WWW(_url);
			print("postOrder url :" + _url);
			yield return www;
			
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
			
			if (data == null) yield break;
			String code = data["code"].ToString();
			if(code == "0"){
				Hashtable content = (Hashtable)data["content"];
				Hashtable orderinfo = (Hashtable)content["orderinfo"];
				SimpleJSON.JSONClass json = new SimpleJSON.JSONClass(); 
                // Each value is stored through ToString, so numbers in orderinfo reach the SDK as
                // JSON strings, for example 100 becomes "100".
                foreach (DictionaryEntry ht in orderinfo) 
                { 
                    string k = ht.Key.ToString(); 
                    string v = ht.Value.ToString(); 
                    json.Add(k, v);
                }
                TGameSDK.buyTGameSDK(json.ToString());
			}else{

                string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
                NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});

				print("------postorder-----errorcode-------" + code);
			}
		}
		
		
		//上传用户信息
		public void  newUserForm(){
			print("----------newUserForm----------");
			// Uploads the chosen role (user id, nickname, area) for the current account to
			// user/upload.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["nickname"] =  TGameSDK.NickName; 
			data["area_id"] =  TGameSDK.AreaId; 
			StartCoroutine(postNewUser( TGameSDK.MainServerURL +  "user/upload" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		}
	
		/// <summary>
		/// The reply is only logged when debugging; the role info is then pushed to the platform
		/// SDK through setUserInfo whatever the server answered.
		/// </summary>
		public IEnumerator postNewUser(string _url)
		{
			WWW www = new WWW(_url);
			yield return www;

		
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);

			LogString("------postNewUser-------" + _url);
			LogString("------postNewUser-------" + www.text);
			  
			
            SimpleJSON.JSONClass json = new SimpleJSON.JSONClass();

            json["areaid"] = TGameSDK.AreaId;
            json["level"] = TGameSDK.RoleLevel;
            // The SDK's role id is filled from TGameSDK.UserId.
            json["roleid"] = TGameSDK.UserId;
            json["nickname"] = TGameSDK.NickName;  			
            TGameSDK.setUserInfo(json.ToString());
		}
		
		//计算MD5值
		public string sig(Dictionary<string,string> data){

			// Signs a request: the security code, the dictionary's JSON and the security code
			// again are joined, uppercased, then passed to MD5.create. Uppercasing covers the JSON
			// too, so {"code":"abc"} is hashed as {"CODE":"ABC"} between the two codes. The caller
			// must sign the same dictionary it encodes into the URL, since both calls encode it
			// the same way.
			return MD5.create((TGameSDK.SCURITYCODE + MiniJSON.MiniJSON.jsonEncode(data) + TGameSDK.SCURITYCODE).ToUpper());

		}

        #region 激活码兑换
        //兑换礼包码
        public void betacodeForm(string code)
        {
            // Sends a gift code to public/betacode; unlike the other requests, no account or
            // session fields are included.
            Dictionary<string, string> data = new Dictionary<string, string>();
            data["code"] = code; ;
            StartCoroutine(postBetacode(TGameSDK.MainServerURL + "public/betacode" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
        }

        //反馈服务器，兑换激活码
        public IEnumerator postBetacode(string _url)
        {
            // The reply is decoded with no result passed on to the game.
            WWW www = new WWW(_url);
            yield return www;

            Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
        }


        #endregion

        //获取开关API
		public void configure(){
			
			// Fetches the feature switches for the current account and area from configure/module.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			StartCoroutine(postConfigure( TGameSDK.MainServerURL +  "configure/module" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		
		}
		
		/// <summary>
		/// On success reads two switches from content.module: "invitecard" sets IsAppstoreReview
		/// and "appstore" sets IsAppstorePayType.
		/// </summary>
		public IEnumerator postConfigure(string _url)
		{
			Debug.Log(_url);
			WWW www = new WWW(_url);
			yield return www;
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);

			Debug.Log("postConfigure");
			Debug.Log(www.text);
			if (data == null) yield break;
			
			String code = data["code"].ToString();
			if(code == "0"){
				Hashtable content = (Hashtable)data["content"];
				Hashtable module = (Hashtable)content["module"];
				//key invitecard
				TGameSDK.IsAppstoreReview = (bool)module["invitecard"];

				//key appstore  
				TGameSDK.IsAppstorePayType = (bool)module["appstore"];
				if(TGameSDK.IsAppstoreReview)
				{
					
				}
				
			}
		
		}
		
		
		#region 邀请码

		//邀请码
		public void invitecard(string cardid){
			
			// Redeems an invite card id for the current role at invitecard/consume.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["cardid"] =  cardid;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			
			StartCoroutine(postInvitecard( TGameSDK.MainServerURL +  "invitecard/consume" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		
		}
		
		/// <summary>
		/// On success the content.rewards value is dispatched under "rewards" with the
		/// DailyGiftPanel.CDKey event.
		/// </summary>
		public IEnumerator postInvitecard(string _url)
		{
			Debug.Log(_url);
			WWW www = new WWW(_url);
			yield return www;
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);

			Debug.Log("postInvitecard");
			Debug.Log(www.text);
			if (data == null) yield break;
			
			String code = data["code"].ToString();
			if(code == "0"){
				
				KEventArgs args = new KEventArgs();
				Hashtable content = (Hashtable)data["content"];
				args.Set("rewards",content["rewards"]);
			     // The same args go to both MessegeCenter and the model dispatcher, so listeners
			     // on either one receive the rewards.
			     MessegeCenter.Instance.Dispach(DailyGiftPanel.CDKey,args);
                                    
                ModelManager.Instance.kDispatcher.Dispach(DailyGiftPanel.CDKey, args);
                
				Debug.Log(www.text);
			}else{
                string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
                NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});
			}
		
		}		


		//邀请码分享信息
		public void invitecardShareInfo(){
			
			// Requests the share information for the invite card panel from invitecard/info.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;

			StartCoroutine(postinvitecardShareInfo( TGameSDK.MainServerURL +  "invitecard/info" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		
		}
		
		public IEnumerator postinvitecardShareInfo(string _url)
		{
			Debug.Log(_url);
			WWW www = new WWW(_url);
			yield return www;
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);

			Debug.Log("postinvitecardShareInfo");
			Debug.Log(www.text);
			if (data == null) yield break;
			
			String code = data["code"].ToString();
			if(code == "0"){
				KEventArgs args = new KEventArgs();
				Hashtable content = (Hashtable)data["content"];
				
				
				// The whole content table is forwarded; the panel reads whatever fields it needs
				// from it.
				args.Set("content",content);
			    ModelManager.Instance.kDispatcher.Dispach("InviteCardPanel.invitecardShareInfo",args);;
			}else{
                string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
                NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});
			}
		
		}	
		
		//邀请码分享
		public void invitecardShare(string str){
			
			// Reports a share to invitecard/share; the string argument is sent as "nums".
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			data["nums"] =  str;
			
			StartCoroutine(postInvitecardShare( TGameSDK.MainServerURL +  "invitecard/share" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
			
		}
		
		/// <summary>
		/// On success forwards content to listeners of "InviteCardPanel.invitecardShare"; errors
		/// become notices.
		/// </summary>
		public IEnumerator postInvitecardShare(string _url)
		{
			Debug.Log(_url);
			WWW www = new WWW(_url);
			yield return www;
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);

			Debug.Log("postInvitecardShare");
			Debug.Log(www.text);
			if (data == null) yield break;
			
			String code = data["code"].ToString();
			if(code == "0"){
				KEventArgs args = new KEventArgs();
				Hashtable content = (Hashtable)data["content"];

				args.Set("content",content);
			    ModelManager.Instance.kDispatcher.Dispach("InviteCardPanel.invitecardShare",args);
			}else{
                string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
                NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});
			}
		
		}
		
		//邀请码领取分享奖杯
		public void invitecardShareReward(string type){
			
			// Uses the same invitecard/share endpoint as invitecardShare, but sends a "type" field
			// in place of "nums".
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			data["type"] =  type;
			
			StartCoroutine(postInvitecardShareReward( TGameSDK.MainServerURL +  "invitecard/share" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		
		}
		
		/// <summary>
		/// On success dispatches "InviteCardPanel.invitecardShareReward" with no arguments.
		/// </summary>
		public IEnumerator postInvitecardShareReward(string _url)
		{
			Debug.Log(_url);
			WWW www = new WWW(_url);
			yield return www;
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
			// Unlike its siblings, this checks for a null reply before logging it.
			if (data == null) yield break;

			Debug.Log(www.text);
			
			String code = data["code"].ToString();
			if(code == "0"){

			    ModelManager.Instance.kDispatcher.Dispach("InviteCardPanel.invitecardShareReward");
			}else{
                string errorCodeStr = DataManager.Instance.getErrorCode(int.Parse(code));
                NoticeManager.Instance.PushNoticeList(new List<string>{errorCodeStr});
			}
		
		}
		#endregion
		
		#region 设备信息
		//上传设备信息
		public void deviceInfo(){
			
			// Uploads device details: account, session and build version first, then every entry
			// of TGameSDK.DeviceInfoNode.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId; 
			data["sessionid"] =  TGameSDK.SessionId;
			data["version"] =  TGameSDK.Version;//游戏渠道包版本 
			
	 
		    foreach (DictionaryEntry de in TGameSDK.DeviceInfoNode)		
            {		
				print("DeviceInfoNode  ke:" + de.Key.ToString() + "    value:" + de.Value.ToString());
				
                // Copied after the fixed fields, so a DeviceInfoNode entry named version,
                // account_id or sessionid replaces the value set above.
                data[de.Key.ToString()] = de.Value.ToString();
            }
			
			
			StartCoroutine(postDeviceInfo( TGameSDK.MainServerURL +  "account/deviceinfo" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		
		}
		
		/// <summary>
		/// The reply is decoded and printed; nothing else is done with it.
		/// </summary>
		public IEnumerator postDeviceInfo(string _url)
		{
			print("postDeviceInfo url :" + _url);
			WWW www = new WWW(_url);
			yield return www;
			
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
		    
		    print("postInvitecard");
		    print(www.text);

		}
		
		#endregion
		
		
		#region 意见反馈
		//意见反馈
		public void feedbackForm(string content,string type){
			print("feedbackForm");
			// Submits a feedback entry with its text and type for the current role to
			// feedback/create.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["content"] =  content;
			data["type"] =  type;
			data["sessionid"] =  TGameSDK.SessionId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			StartCoroutine(postFeedback( TGameSDK.MainServerURL +  "feedback/create" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		}
		
		/// <summary>
		/// Only prints the reply.
		/// </summary>
		public IEnumerator postFeedback(string _url)
		{
			print("postFeedback url :" + _url);
			WWW www = new WWW(_url);
			yield return www;
			
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
		    print("postFeedback");
		    print(www.text);
		}
		
		
		//意见反馈
		public void feedbackListForm(){
			print("feedbackListForm"); 
			// Requests the role's feedback history; page is fixed at "1", so only the first page
			// is ever asked for.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId; 
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["page"] =  "1";
			StartCoroutine(getFeedbackList( TGameSDK.MainServerURL +  "feedback/list" + "?code=" + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(data) + sig(data))));
		}
		
		/// <summary>
		/// On success the feedback list is dispatched under GM_FEEDBACKINFO; a non-zero code
		/// produces no notice here.
		/// </summary>
		public IEnumerator getFeedbackList(string _url)
		{
			print("postFeedback url :" + _url);
			WWW www = new WWW(_url);
			yield return www;
			
			Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
		    print("postFeedback");
		    print(www.text);
			
			if (data == null) yield break;
			String code = data["code"].ToString();
			if(code == "0"){
				KEventArgs args = new KEventArgs();
				Hashtable content = (Hashtable)data["content"];
				// The "as" cast yields null when feedbacklist is missing or not an array, and that
				// null is dispatched as is.
				ArrayList feedbacklist = content["feedbacklist"] as ArrayList;
			
			    args.Set("feedbacklist",feedbacklist);
			    ModelManager.Instance.kDispatcher.Dispach(GM_FEEDBACKINFO,args);
				Debug.Log(www.text);
			}
		
		}
		
		#endregion
		
		
				
		//AppStore购买成功后回调
		public void appstorePurchaseSuccessCallback(string _receiptdata){
			
			// Reports an App Store receipt by POSTing a form to AppstoreCallbackURL instead of the
			// signed query string used elsewhere.
			Dictionary<string,string> data = new Dictionary<string,string>();
			data["account_id"] =  TGameSDK.AccountId;
			data["user_id"] =  TGameSDK.UserId;
			data["area_id"] =  TGameSDK.AreaId;
			data["sessionid"] =  TGameSDK.SessionId;
			data["receiptdata"] =  _receiptdata;
			data["partner_id"] =  TGameSDK.PartnerId;

			// The dictionary above exists only to feed sig; it mirrors these six form fields, so a
			// field added to one must be added to the other for the signature to cover the same
			// values.
			WWWForm form = new WWWForm();
			form.AddField("account_id",  TGameSDK.AccountId);
			form.AddField("user_id",  TGameSDK.UserId);
			form.AddField("area_id",  TGameSDK.AreaId);
			form.AddField("sessionid",  TGameSDK.SessionId);
			form.AddField("receiptdata",  _receiptdata);
			form.AddField("partner_id",  TGameSDK.PartnerId);
			form.AddField("sig",  sig(data));//client的 sig(签名)值,按照原来的方式处理(以 content (data)内容的json格式)->md5的方法,,详见源代码

			StartCoroutine(appstoreCallbackResponse( TGameSDK.AppstoreCallbackURL, form ));//确保 client能接收到返回的结果. 1 则表示完成交易，队列中的交易会被移除.  2 则会保持交易，等client再次回调验证. 3 则也会保持交易，等client再次回调验证 , 避免极端情况下无返回信息，要求client返服务器异常
		
		}
		/// <summary>
		/// Sends the POST, waits until it finishes or reports an error, and on success parses and
		/// logs the reply.
		/// </summary>
		public IEnumerator appstoreCallbackResponse(string _url, WWWForm _form)
		{
			WWW www_data = new WWW(_url, _form);  
			
			// Leaves the loop as soon as an error appears, so a failed request skips the parsing
			// below.
			while (!www_data.isDone && www_data.error == null){
				yield return www_data;  
			}
			
			if(www_data.error == null){
				JSONNode data = JSONNode.Parse(www_data.text);
				Debug.Log(www_data.text);
			}
			
		}

		/// <summary>
		/// Debug output gated by TGameSDK.SDKDebug; only postNotice and postNewUser log through
		/// this, the other coroutines print unconditionally.
		/// </summary>
		private static void LogString(string text)
		{
			if (TGameSDK.SDKDebug)
			{
				Debug.Log(text);
			}
		}

}
