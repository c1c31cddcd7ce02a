using IXVEVO;
using ProtoBuf;
using PureMVC.Interfaces;
using Status;

/// <summary>
/// Handles module "4": the server's error code (sys 4) and, as the skill module is also 4, the
/// skill replies 4002, 4004 and 4006, which only end the skill loading.
/// </summary>
public class ErrorCodeCommand : BaseCommand
{
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		switch (packet.getOpcode())
		{
		case (int)code.SKILL_UPGRADE_S:
			// SkillUpgradeContent sends through BaseUIContent.SendProto, which loads under the
			// request's code name.
			LoadingMCManager.Instance.EndLoading(code.SKILL_UPGRADE_C.ToString());
			LoadingMCManager.Instance.EndLoading(SkillSyncCommand.LOADING_NAME);
			break;
		case (int)code.ROLE_CARRY_SKILL_S:
		case (int)code.SKILL_CHANGE_ORDER_S:
			LoadingMCManager.Instance.EndLoading(SkillSyncCommand.LOADING_NAME);
			break;
		default:
			HPErrorCode error = Serializer.Deserialize<HPErrorCode>(packet.generateStream());
			NoticeManager.Instance.pushNotice(dataManager.getErrorCode(error.errCode));
			LoadingMCManager.Instance.EndLoading(((code)error.hpCode).ToString());
			LoadingMCManager.Instance.EndLoading();
			break;
		}
	}
}
