/*
 * Decodes item-use results from incoming packets and broadcasts them. For opcode 3002 it raises
 * REFRESH_ITEM, then ItemOprResponse with the target id. It then raises LEVEL_UP_SUCCESS when that
 * id is above zero and LEVEL_UP_FAIL otherwise. Every opcode ends the "ItemOprCommand" loading
 * indicator.
 */
using ItemOpr;
using PureMVC.Patterns;
using ProtoBuf;

public class ItemOprCommand : MacroCommand {

	public const string LOADING_NAME = "ItemOprCommand";

	public const string ItemOprResponse = "ItemOprCommand.ItemOprResponse";

	public override void Execute (PureMVC.Interfaces.INotification notification)
	{
		base.Execute (notification);
		Packet packet = notification.Body as Packet;
		
		int opcode = packet.getOpcode();
		switch (opcode) { 
		case 3002:
			HPItemUseRet info = Serializer.Deserialize<HPItemUseRet>(packet.generateStream());
			int targetItemId = info.targetItemId; 
			ModelManager.Instance.kDispatcher.Dispach(ItemModel.REFRESH_ITEM);
			KEventArgs args = new KEventArgs();
			args.Set("ID", targetItemId);
			ModelManager.Instance.kDispatcher.Dispach(ItemOprResponse,args);
			if (targetItemId > 0)
			{
				ModelManager.Instance.kDispatcher.Dispach(ItemModel.LEVEL_UP_SUCCESS,args);
			}
			else 
			{
				ModelManager.Instance.kDispatcher.Dispach(ItemModel.LEVEL_UP_FAIL,args);
			} 
			break;  
		} 
		LoadingMCManager.Instance.EndLoading(LOADING_NAME); 
	} 
}
