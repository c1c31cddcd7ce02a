/*
 * Settings popup for chat closing, area info, music, sound and auto-selling of five equipment
 * groups. show registers Reflash on PlayerStatusCommand and loads the values from
 * PlayerBasicInfoModel; hide removes the listener. Each click flips a local value and then shows
 * or hides its check sprite. Nothing is sent until confirmClick packs the values into an
 * HPSysSetting with id 201. Unconfirmed changes are lost because show reloads every value.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class HookSetting : KUIContent {
	//聊天信息
	private UIInput input;
	private int chatClose;
	private int showArea;
	private int musicOn;
	private int soundOn;
	int chatCloseClickCount;

	private GameObject chatCloseObj;
	private GameObject showAreaObj;
	private GameObject musicObj;
	private GameObject soundObj;
	private GameObject equip1;
	private GameObject equip2;
	private GameObject equip3;
	private GameObject equip4;
	private GameObject equip5;
	/// <summary>
	/// For indices 1 to 5, the entry is 1 when the group is not auto-sold and 0 when it is, which
	/// inverts the server bitmask.
	/// </summary>
	private int[] sellEquip = {1,1,1,1,1,1};

	void Awake(){
		base.Awake();
		chatCloseObj = transform.Find("down/chatClose/sprite").gameObject ;
		showAreaObj = transform.Find ("down/showArea/sprite").gameObject ;
		musicObj = transform.Find("down/musicOpen/sprite").gameObject ;
		soundObj = transform.Find("down/soundOpen/sprite").gameObject ;
		equip1 = transform.Find("up/white/button/Sprite").gameObject ;
		equip2 = transform.Find("up/green/button/Sprite").gameObject ;
		equip3 = transform.Find("up/blue/button/Sprite").gameObject ;
		equip4 = transform.Find("up/purple/button/Sprite").gameObject ;
		equip5 = transform.Find("up/otherPro/button/Sprite").gameObject ;
	}
	//打开面板,进行数据初始化
	public override void show() {
		// The listener is added on every show and removed again in hide.
		ModelManager.Instance.kDispatcher.AddEventListener ("PlayerStatusCommand", Reflash);
		init ();
	}
	void init(){
		PlayerBasicInfoModel _model = ModelManager.Instance.GetModel<PlayerBasicInfoModel> ();
		chatClose = _model.getIsChatClose ();
		showArea  = _model.getIsShowArea();
		musicOn = _model.getIsMusicOpen ();
		soundOn = _model.getIsSoundOpen ();
		int equip = _model.getIsSellEquip ();
		for (int i = 1; i < 6; i++) {
			// A set bit i in the model's mask marks group i as sold and is stored as 0; mask 6
			// (bits 1 and 2) gives 0 for white and green and 1 for the rest.
			if((1<<i & equip) > 0){
				sellEquip [i] = 0;
			}else{
				sellEquip[i] = 1;
			}
		}


		// changeState shows the sprite for 0. Chat, music and sound are inverted first, so their
		// sprites show when the value is 1. showArea is passed as is, so its sprite shows when the
		// value is 0.
		changeState(chatCloseObj,chatClose == 0 ? 1:0 );
		changeState(showAreaObj,showArea);
		changeState(musicObj,musicOn == 0?1 :0);
		changeState(soundObj,soundOn == 0 ? 1 :0);
		changeState(equip1,sellEquip[1]);
		changeState(equip2,sellEquip[2]);
		changeState(equip3,sellEquip[3]);
		changeState(equip4,sellEquip[4]);
		changeState(equip5,sellEquip[5]);
	}

	/// <summary>
	/// Re-reads every value from the model when PlayerStatusCommand fires while the panel is open,
	/// which overwrites unconfirmed clicks.
	/// </summary>
	void Reflash(KBaseEvent<string,KEventArgs> args){
		init ();
	}
	//关闭面板
	public override void hide() {
		ModelManager.Instance.kDispatcher.RemoveEventListener ("PlayerStatusCommand", Reflash);
	}
	 
	//点击聊天关闭
    public void chatCloseClick(){
		// clickEvent flips the field first; the sprite is then set from the new value using the
		// same mapping as init.
		clickEvent(1);
		changeState(chatCloseObj,chatClose == 0 ? 1:0 );
	}

	//点击场景信息显示
	public void showAreaClick(){
		clickEvent(2);
		changeState (showAreaObj,showArea);

	}

	//点击音乐
	public void musicOpenClick(){
		clickEvent(3);
		changeState(musicObj,musicOn == 0?1 :0);

	}

	//点击音效
	public void soundOpenClick(){
		clickEvent(4);
		changeState(soundObj,soundOn == 0 ? 1 :0);

	}

	//拍卖白色装备
	public void sellWhiteEquip(){
		clickEquipEvent (1);
		changeState(equip1,sellEquip[1]);
	}
	//拍卖绿色
	public void sellGreenEquip(){
		clickEquipEvent (2);
		changeState(equip2,sellEquip[2]);
	}

	//拍卖蓝色
	public void sellBlueEquip(){
		clickEquipEvent (3);
		changeState(equip3,sellEquip[3]);
	}

	//拍卖紫色
	public void sellPurpleEquip(){
		clickEquipEvent (4);
		changeState(equip4,sellEquip[4]);
	}

	//拍卖其他职业
	public void sellOtherProEquip(){
		clickEquipEvent (5);
		changeState(equip5,sellEquip[5]);
	}

	//设置确认
	public void confirmClick(){
		Player.HPSysSetting _proto = new Player.HPSysSetting ();
		_proto.autoSellEquip = getAutoSellEquip();
		_proto.chatClose = chatClose;
		_proto.wipeBoss = 1 ;
		_proto.musicOn = musicOn;
		_proto.soundOn = soundOn;
		_proto.showArea = showArea;
		PacketManager.getInstance ().sendProto (201, _proto);

		onClose ();
	}

	//取消
	public void CancelClick(){
		onClose ();
	}
	//关闭设置面板
	public void onClose() {
		UIManager.Instance.HidePop (this.gameObject,true);
	}

	//点击设置 index 1是聊天关闭 2是信息显示 3是音乐 4是音效 
	public void clickEvent(int _state ){
		switch (_state) {
		case 1:
			if(chatClose == 1){
				chatClose =0;
			}else{
				chatClose = 1;
			}
			break;
		case 2:
			
			if(showArea == 1){
				showArea =0;
			}else{
				showArea = 1;
			}
			break;
		case 3:
			// Music and sound take their new value from the sprite rather than the field: a
			// visible sprite, meaning on, switches the value off.
			if(musicObj.activeSelf){
				musicOn = 0;
			}else{
				musicOn =1;
			}
			break;
		case 4:

			if(soundObj.activeSelf){
				soundOn = 0;
			}else{
				soundOn = 1;
			}
			break;
		default:
			break;
		}
	}

	public void clickEquipEvent(int _index){
		if(sellEquip[_index] == 1){
			sellEquip[_index] = 0;
		}else{
			sellEquip[_index] = 1;
		}
	}

	/// <summary>
	/// State 0 shows the object; any other value hides it.
	/// </summary>
	public void changeState(GameObject _gameGbject,int _state){
		if(_state == 0){
			_gameGbject.SetActive(true);
		}else{
			_gameGbject.SetActive(false);
		}
	}

	/// <summary>
	/// Rebuilds the mask from bits 1 to 5, with bit 0 never set; white and blue marked for selling
	/// (indices 1 and 3 at 0) give 2 | 8 = 10.
	/// </summary>
	private int getAutoSellEquip(){
		int _data = 0;
		for(int a = 1;a <6;a++){
			if(sellEquip[a] == 1){
				_data |= 0;
			}else{
				_data |= 1 << a;
			}
		}
		return _data;
	}
}
