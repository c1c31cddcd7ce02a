/*
 * Keeps one data model per model type in a lazily created singleton and hands every model the same
 * string-keyed event dispatcher when it is initialised, so models and views exchange change events
 * through it. The dispatcher exists only once Instance has been read, so all access goes through
 * Instance. ClearModel drops every model and listener together, and ResetModel swaps in a fresh
 * model for one type.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModelManager
{
    /**实例*/
    private static ModelManager instance;

    private ModelManager()
    {
    }

    /**实例化*/
    public static ModelManager Instance
    {
        get {
            if (instance == null)
            {
                instance = new ModelManager();
                // Created here and nowhere else in this class, so every model initialised later
                // shares this one dispatcher.
                instance.kDispatcher = new KEventDispatcher<string>();
            }

            return instance;
        }
    }

    /// <summary>
    /// 数据模型
    /// </summary>
    public Dictionary<System.Type, BaseModel> models = new Dictionary<System.Type, BaseModel>();

    /// <summary>
    /// 创建数据模型
    /// </summary>
    public BaseModel CreateModel(System.Type modelType)
    {
        /*1.先创建数据模型*/
        BaseModel model = null;

        // A repeat request returns the stored model without calling InitModel again and only logs
        // a duplicate warning.
        if (!models.ContainsKey(modelType))
        {
            // Activator needs a public parameterless constructor, and the cast throws if the type
            // is not a BaseModel.
            model = (BaseModel)System.Activator.CreateInstance(modelType);
            model.InitModel(kDispatcher);
            models.Add(modelType, model);
        }
        else
        {
            model = models[modelType];
            NGUIDebug.Log("Model重复创建");
        }

        return model;
    }
    /// <summary>
    /// Unlike the Type overload, a repeat request here returns the stored model silently.
    /// </summary>
    public ModelType CreateModel<ModelType>() where ModelType : BaseModel,new(){
        if (models.ContainsKey(typeof(ModelType)))
        {
            return models[typeof(ModelType)] as ModelType;
        }
        BaseModel model = new ModelType();
        model.InitModel(kDispatcher);
        models.Add(typeof(ModelType), model);

        return model as ModelType;
    }

    public void ClearModel()
    {
        models.Clear();
        // Listeners go too, so views must register again after a clear.
        kDispatcher.RemoveAllEventListener();
    }

    /// <summary>
    /// Always builds and initialises a new model, so anyone still holding the old reference keeps
    /// an object that is no longer in the table.
    /// </summary>
    public ModelType ResetModel<ModelType>() where ModelType : BaseModel, new()
    {
        BaseModel model = new ModelType();
        model.InitModel(kDispatcher);

        if (models.ContainsKey(typeof(ModelType)))
        {
            models[typeof(ModelType)] = model;
        }
        else
        {
            models.Add(typeof(ModelType), model);
        }

        return model as ModelType;
    }

    /// <summary>
    /// 获取数据模型
    /// </summary>
    public ModelType GetModel<ModelType>() where ModelType : BaseModel
    {
        if (models.ContainsKey(typeof(ModelType)))
        {
             
            return models[typeof(ModelType)] as ModelType;
            
        }

        Debug.LogError("Model [ " + typeof(ModelType).ToString() + " ] 没有初始化");
        // A type never created yields null after the error log, so creation must come first.
        return null;
    }

    public BaseModel GetModel(System.Type type)
    {
        if (models.ContainsKey(type))
        {

            return models[type] as BaseModel;

        }

        Debug.LogError("Model [ " + type.ToString() + " ] 没有初始化");
        return null;
    }

    /// <summary>
    /// 数据变更派发器
    /// </summary>
    public KEventDispatcher<string> kDispatcher;

    /**添加事件监听*/
    public void AddModelListenner(string eventName, KEventDispatcher<string>.CallBack callback)
    {
        kDispatcher.AddEventListener(eventName, callback);
    }

    /**移除事件监听*/
    public void RemoveModelListener(string eventName, KEventDispatcher<string>.CallBack callback)
    {
        kDispatcher.RemoveEventListener(eventName, callback);
    }

    /**派发事件*/
    public void Dispach(string eventName, KEventArgs args)
    {
        kDispatcher.Dispach(eventName, args);
    }

    /**派发事件*/
    public void Dispach(string eventName)
    {
        kDispatcher.Dispach(eventName, null);
    }
}
