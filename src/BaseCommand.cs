/*
 * Shared base for the game's PureMVC commands, giving them short accessors to the facade, managers
 * and player model, along with mediator lookup and language-key translation.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class BaseCommand : MacroCommand
{
    protected ApplicationFacade appFacade { get { return ApplicationFacade.GetInstance(); } }
    protected ModelManager modelManager { get { return ModelManager.Instance; } }
    protected DataManager dataManager { get { return DataManager.Instance; } }
    protected AssetManager assetManager { get { return AssetManager.GetInstances(); } }
    protected PacketManager packetManager { get { return PacketManager.getInstance(); } }
    /// <summary>
    /// Fetched from ModelManager on every access rather than cached.
    /// </summary>
    protected PlayerBasicInfoModel playerInfoModel { get { return modelManager.GetModel<PlayerBasicInfoModel>(); } }
    
    protected IMediator RetrieveMediator(string mediatorName)
    {
        return appFacade.RetrieveMediator(mediatorName);
    }

    protected string GetLangValue(string key)
    {
        return dataManager.parseLanSymbol(key);
    }
}
