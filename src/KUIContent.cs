/*
 * Translates NGUI labels automatically when the screen awakes. The transform tree is walked depth
 * first, and in each UILabel whose text contains '@' the text from that '@' to the end of the line
 * is replaced with the DataManager translation of that key.
 */
using UnityEngine;

public class KUIContent : BaseUIContent {
    //遍历所有对象，自动进行界面标签替换
    public virtual void Awake()
    {
        IteraterUILabel(this.transform);
    }
    /// <summary>
    /// Children are visited before their parent. A child that has children of its own goes through
    /// ReplaceUILabel twice: once at the end of its recursive call and once in this loop. The
    /// second pass changes the text only if '@' is still present.
    /// </summary>
    public void IteraterUILabel(Transform gameTransform)
    {
        {
            Transform child;
            for (int i = 0; i < gameTransform.childCount; i++)
            {
                child = gameTransform.GetChild(i);
                if (child.transform.childCount > 0)
                {
                    IteraterUILabel(child);
                }
                ReplaceUILabel(child);
                child = null;
            }
        }
        ReplaceUILabel(gameTransform);
        gameTransform = null;
    }

    public void ReplaceUILabel(Transform replaceObject)
    {
        UILabel label = replaceObject.GetComponent<UILabel>();
        string text = null;
        // Example: "Lv: @Level" uses the key "@Level", and the label becomes "Lv: " followed by
        // that key's translation.
        if (label != null && label.text.Contains("@"))
        {
            if (label.text.Contains("\n"))
            {
                // Multi-line text is translated line by line, and the lines are joined again with
                // '\n', with none added after the last line.
                string[] replaceArray = label.text.Split(("\n")[0]);
                label.text = string.Empty;
                for (int i = 0; i < replaceArray.Length; i++)
                {
                    if (replaceArray[i].IndexOf("@") < 0)
                    {
                        label.text += replaceArray[i] + (i == replaceArray.Length - 1 ? string.Empty : "\n");
                        continue;
                    }
                    text = DataManager.Instance.parseLanSymbol(replaceArray[i].Substring(replaceArray[i].IndexOf("@")));
                    if (i == replaceArray.Length - 1)
                    {
                        label.text += replaceArray[i].Replace(replaceArray[i].Substring(replaceArray[i].IndexOf("@")), text);
                    }
                    else
                    {
                        label.text = label.text + replaceArray[i].Replace(replaceArray[i].Substring(replaceArray[i].IndexOf("@")), text) + "\n";
                    }
                }
            }
            else
            {
                text = DataManager.Instance.parseLanSymbol(label.text.Substring(label.text.IndexOf("@")));
                label.text = label.text.Replace(label.text.Substring(label.text.IndexOf("@")), text);
            }
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
