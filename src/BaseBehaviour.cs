/*
 * Behaviour base that ties at most one mediator to its own lifetime. RegisterMediator stores the
 * mediator in ci and registers it with ApplicationFacade. If autoRemoveMediator was true, Destroy
 * removes that mediator by name after the base teardown.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class BaseBehaviour : BaseEventBehaviour
{
    private bool autoRemoveMediator = false;

    protected IMediator ci;

    protected IMediator mediator, kMediator, proxy;

    public override void Destroy()
    {
        base.Destroy();

        // Only the mediator from the latest RegisterMediator call is tracked, and that call's flag
        // replaces the earlier one, so mediators registered before it stay registered.
        if (autoRemoveMediator && ci != null)
        {
            RemoveMediator(ci);
        }
    }

    public BaseBehaviour()
    {

    }

    /// <summary>
    /// 注册界面交互类。
    /// </summary>
    protected void RegisterMediator(IMediator mediator, bool autoRemoveMediator = false)
    {
        ci = mediator;
        this.autoRemoveMediator = autoRemoveMediator;
        ApplicationFacade.GetInstance().RegisterMediator(ci);
    }

    /// <summary>
    /// 移除界面交互类
    /// </summary>
    /// <param name="mediator"></param>
    protected void RemoveMediator(IMediator mediator)
    {
        // Removal is by MediatorName, so whatever mediator is registered under that name is
        // removed, not only the one this object registered.
        ApplicationFacade.GetInstance().RemoveMediator(mediator.MediatorName);
    }

    /// <summary>
    /// 发送消息。
    /// </summary>
    /// <param name="notificationName">用来标识这条消息的名称。 
    /// <param name="body">用来携带消息中的数据信息。 
    protected void SendNotification(string notificationName, Params args)
    {
        ApplicationFacade.GetInstance().SendNotification(notificationName, args);
    }

    /// <summary>
    /// 发送消息。
    /// </summary>
    /// <param name="notificationName">用来标识这条消息的名称。 
    protected void SendNotification(string notificationName)
    {
        ApplicationFacade.GetInstance().SendNotification(notificationName);
    }

    /// <summary>
    /// 数据
    /// </summary>
    protected IProxy RetrieveProxy(string proxyName)
    {
        return ApplicationFacade.GetInstance().RetrieveProxy(proxyName);
    }
}
