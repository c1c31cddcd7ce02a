/*
 * Tracks live tooltips by GameObject name in a lazily created singleton. Adding places a tooltip
 * under a caller-given parent and also creates a new "ToolTip Modal" object under the first
 * UIRoot, one per tooltip; removal destroys the tooltip and one modal. Names must be unique while
 * registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ToolTipManager
{
    public const string TOOL_TIP_PATH = "UI/ToolTip";
    public const string TOOL_TIP_MODAL_PATH = "UI/ToolTip Modal";

    private static ToolTipManager instance;
    private Dictionary<string, ToolTip> toolTips;
    private ToolTipManager()
    {
        this.toolTips = new Dictionary<string, ToolTip>();
    }

    #region -- 获取单一实例
    /// <summary>
    /// Created on first call and reused afterwards.
    /// </summary>
    public static ToolTipManager GetInstance()
    {
        ToolTipManager inst;
        if (instance != null)
        {
            inst = instance;
        }
        else
        {
            inst = new ToolTipManager();
            instance = inst;
        }
        return inst;
    }
    #endregion

    #region -- 添加提示框 --
    public ToolTip AddToolTip(GameObject parent, string toolTipName, string text)
    {
        // A new instance of the tooltip prefab; its name is set before delegating because the name
        // becomes the registry key.
        GameObject toolTipGameObject = AssetManager.GetInstances().GetGameObject(TOOL_TIP_PATH, false);
        toolTipGameObject.name = toolTipName;
        ToolTip tempToolTip = toolTipGameObject.GetComponent<ToolTip>();
        tempToolTip.SetText(text);

        return AddToolTip(parent, toolTipGameObject);
    }
    #endregion

    #region 添加提示框
    public ToolTip AddToolTip(GameObject parent, GameObject toolTipGameObj)
    {
        ToolTip tempToolTip = toolTipGameObj.GetComponent<ToolTip>();
        // An object without a ToolTip component is neither parented nor registered, and null is
        // returned.
        if (tempToolTip != null)
        {
            // A duplicate name throws NotImplementedException before any modal is created.
            if (toolTips.ContainsKey(toolTipGameObj.name))
            {
                string exceptionStr = "the name of toolTip has already exist";

                throw new System.NotImplementedException(exceptionStr);
            }

            // Needs at least one UIRoot in the scene.
            UIRoot root = UIRoot.list[0];
            GameObject toolTipModal = AssetManager.GetInstances().GetGameObject(TOOL_TIP_MODAL_PATH, false);
            toolTipModal.name = "ToolTip Modal";
            toolTipModal.transform.parent = root.transform;
            toolTipModal.transform.localScale = Vector3.one;
            toolTipModal.transform.localPosition = Vector3.zero;

            toolTipGameObj.transform.parent = parent.transform;
            // The key is the name at this moment; renaming the object later makes RemoveToolTip
            // miss it.
            toolTips.Add(toolTipGameObj.name, tempToolTip);
            toolTipGameObj.transform.localScale = Vector3.one;
            toolTipGameObj.transform.localPosition = Vector3.zero;

        }
        return tempToolTip;

    }
    #endregion

    #region 单个移除
    public void RemoveToolTipByName(string toolTipName)
    {
        // An unknown name still removes one modal, so removals need to match adds.
        if (toolTips.ContainsKey(toolTipName))
        {
            GameObject.Destroy(toolTips[toolTipName].gameObject);
            toolTips.Remove(toolTipName);
        }

        RemoveToolTipModal();
    }

    public void RemoveToolTip(GameObject toolTipGameObj)
    {
        RemoveToolTipByName(toolTipGameObj.name);
    }
    #endregion

    #region 移除所有
    public void RemmoveAllToolTips()
    {
        foreach (KeyValuePair<string, ToolTip> toolTip in toolTips)
        {
            GameObject.Destroy(toolTip.Value.gameObject);
        }
        // Each tooltip added its own modal; every one of them goes.
        while (UIRoot.list[0].transform.FindChild("ToolTip Modal") != null)
        {
            RemoveToolTipModal();
        }
        // The dictionary is cleared only after the loop, because changing it during foreach
        // throws.
        toolTips.Clear();
    }

    public void RemoveToolTipModal()
    {
        UIRoot root = UIRoot.list[0];
        // Only the first child named "ToolTip Modal" is destroyed, so one call clears only one of
        // several stacked modals. It is detached at once, so the next call finds the next one.
        Transform modalTransform = root.transform.FindChild("ToolTip Modal");
        if (modalTransform != null)
        {
            modalTransform.parent = null;
            GameObject.Destroy(modalTransform.gameObject);
        }
    }
    #endregion
}
