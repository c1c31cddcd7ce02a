/*
 * Routes role packets by opcode. A successful create swaps the creation panel for the loading
 * panel, and the baptize, replace and fighting replies become model events. An activation reply
 * asks the account screen to refresh, and a talk message opens the chat popup. After the switch,
 * the RoleCommand loading indicator is ended for every opcode, including unmatched ones.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

using PureMVC.Interfaces;
using PureMVC.Patterns;
public class RoleCommand : MacroCommand
{
    
	public const string ROLE_BAPTIZE_M = "RoleCommand.ROLE_BAPTIZE_M";
    public const string ROLE_REPLACE_M = "RoleCommand.ROLE_REPLACE_M";
    public const string LOADING_NAME = "RoleCommand";
	public RoleCommand()
	{
		
	}
	
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		
		Packet packet = notification.Body as Packet;
		Stream stream = packet.generateStream();
		
		// Unlike RechargeCommand, this switch uses the full opcode rather than a subcode.
		switch ((Protocol.CommandRole)(packet.getOpcode()))
		{
			case Protocol.CommandRole.HP_CODE_ROLE_CREATE_RET:
                Player.HPRoleCreateRet hp = Serializer.Deserialize<Player.HPRoleCreateRet>(stream);
                // Status 0 means success and 7 means a duplicate name; any other status is ignored
                // without feedback.
                if (hp.status == 0)
                {
                    UIManager.Instance.HidePanel(UIManager.UIType.CreateRoleContent, true);
                    UIManager.Instance.ShowPanel(UIManager.UIType.Loading);
                }
                else if (hp.status == 7)
                {
                    NoticeManager.Instance.pushNotice(DataManager.Instance.parseLanSymbol("@NameAlreadyExists"));
                }
				break;
			/**替换战斗角色返回 */
			case Protocol.CommandRole.HP_CODE_ROLE_FIGHTING_M:
			    ModelManager.Instance.Dispach(RoleModel.FIGHTING_ROLE, null);
				break; 

            /**角色洗点返回*/
		    case Protocol.CommandRole.HP_CODE_ROLE_BAPTIZE_RET:
		        RoleOpr.HPRoleBaptizeRet resBaptize = Serializer.Deserialize<RoleOpr.HPRoleBaptizeRet>(stream);
                KEventArgs eBaptize = new KEventArgs();
                // Listeners read the deserialized reply from the PROTO_VO key.
                eBaptize.Set("PROTO_VO", resBaptize);
                ModelManager.Instance.Dispach(ROLE_BAPTIZE_M, eBaptize);
		        break;
			/**更换装备、技能组*/
			case Protocol.CommandRole.HP_CODE_ROLE_EQUIP_SKILL_REPLACE_RET:
				ModelManager.Instance.Dispach(ROLE_REPLACE_M, null);
				break;
            /**刷新角色信息*/
			case Protocol.CommandRole.HP_CODE_ROLE_ACTIVE_RET:
				ModelManager.Instance.kDispatcher.Dispach("AccountUIContentReflash", null);
				break;
			//C2C返回
			case Protocol.CommandRole.HP_CODE_ROLE_TALK_M:
				Chat.HPChatMsg chat = Serializer.Deserialize<Chat.HPChatMsg>(stream);
				GameObject ChatContent = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChatContent]);

                Params param = new Params();
                param.Set("chat", chat);
                // The chat message reaches the popup under the "chat" parameter.
                UIManager.Instance.PopUI(ChatContent, param);
				break;
		}
        LoadingMCManager.Instance.EndLoading(LOADING_NAME);
	}
}
