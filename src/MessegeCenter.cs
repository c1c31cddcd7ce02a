/// <summary>
/// 消息中心
/// </summary>
public class MessegeCenter {
    KEventDispatcher<string> kDispatcher;
    public static MessegeCenter instance;
    /// <summary>
    /// Lazily creates the single center together with its string-keyed dispatcher.
    /// </summary>
    public static MessegeCenter Instance {
        get {
            if (instance == null) {
                instance = new MessegeCenter();
                instance.kDispatcher = new KEventDispatcher<string>();
            }
            return instance;
        }
    }
    /// <summary>
    /// uiManager  内部调用，消息中心分发中心手动开启
    /// model对象需实现IModel
    /// 注册事件
    /// </summary>
    /// <param name="eventName">model eventKey</param>
    /// <param name="callback">对应事件名处理函数(必须对应eventName)</param>
    public void AddModelListenner(string eventName, KEventDispatcher<string>.CallBack callback) {
        kDispatcher.AddEventListener(eventName, callback);
    }
    /// <summary>
    /// 移除model事件
    /// </summary>
    /// <param name="eventName">model eventKey</param>
    /// <param name="callback">对应事件名处理函数(必须对应eventName)</param>
    public void RemoveModelListener(string eventName, KEventDispatcher<string>.CallBack callback) {
        kDispatcher.RemoveEventListener(eventName, callback);
    }

    /// <summary>
    /// Replaces the dispatcher and so discards every listener registered so far; listeners must
    /// register again afterwards.
    /// </summary>
    public void ResetCenter() {
        kDispatcher = new KEventDispatcher<string>();
    }

    /// <summary>
    /// Forwards to the current dispatcher, so only listeners added since the last ResetCenter
    /// receive the event.
    /// </summary>
    public void Dispach(string eventName, KEventArgs args) {
        kDispatcher.Dispach(eventName, args);
    }

    /// <summary>
    /// Dispatches with null arguments, so listeners for these events must not rely on args.
    /// </summary>
    public void Dispach(string eventName) {
        kDispatcher.Dispach(eventName, null);
    }
}
