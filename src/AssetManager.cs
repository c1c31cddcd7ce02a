/*
 * A lazily created singleton downloads versioned asset bundles into a path-keyed table and loads
 * or instantiates objects from Resources. Download is a coroutine that reports progress, errors
 * and per-bundle success through events and sets isDone when the whole list is processed. The
 * static CSV helpers turn a tab-separated table into one string-to-string dictionary per row, and
 * DataManager builds every game table with them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AssetManager {

	public delegate void ErrorHandler(string error);
	public delegate void ProgressHandler(float progress);
	public delegate void SuccessHandler();
	
	public event ErrorHandler ErrorEvent;
	public event ProgressHandler ProgressEvent;
	public event SuccessHandler SuccessEvent;
	
	private static AssetManager instance = null;
	private Hashtable resList;
	private Hashtable assetBundles;
	private Hashtable objectsMap;
	public bool isDone = false;
	
	private AssetManager() {
		resList = new Hashtable();
		//当前加载的所有包
		assetBundles = new Hashtable();
		InitAssetVersion();
	}
	
	public static AssetManager GetInstances() {
		if (instance == null) {
			instance = new AssetManager();
		}
		return instance;
	}
	
	private void InitAssetVersion() {
	}
	
	/// <summary>
	/// Subscribers must be attached before the coroutine starts. With an empty list SuccessEvent
	/// fires once. Otherwise it fires once per finished bundle, so three bundles give three calls.
	/// </summary>
	public IEnumerator Download() {
		isDone = false;
		if (resList.Count == 0 && SuccessEvent != null) {
			SuccessEvent();
		}
		foreach (DictionaryEntry de in resList) {
			AssetBundleNode abNode = (AssetBundleNode)de.Value;
			// LoadFromCacheOrDownload reuses a cached bundle when the stored version matches
			// abNode.Version and downloads it again when the version differs.
			WWW www = WWW.LoadFromCacheOrDownload("http://xxx/" + abNode.Path + ".unity3d", abNode.Version);
			while (!www.isDone) {
				if (ProgressEvent != null) {
					ProgressEvent(www.progress);
				}
				yield return 1;
			}


			// ReleaseAssetBundle does not remove entries, so a path downloaded again replaces its
			// entry.
			assetBundles[abNode.Path] = www.assetBundle;
			if (www.error != null) {
				if (ErrorEvent != null) {
					ErrorEvent(www.error);
				}
			} else if (SuccessEvent != null) {
				SuccessEvent();
			}
			www.Dispose();
		}
		isDone = true;
	}

    //释放包
	public bool ReleaseAssetBundle(string path, bool unloadAllLoadedObjects) {
		if (path == null) {
			Debug.LogError("path为空");
			return false;
		}
		AssetBundle ab = (AssetBundle)assetBundles[path];
		if (ab == null) {
			return false;
		}
		// Passing true also destroys objects already loaded from the bundle; false unloads only
		// the bundle's own data.
		ab.Unload(unloadAllLoadedObjects);
		return true;
	}


    //通过指定坐标和方向实例化一个GameObject
    public GameObject GetGameObject(string path, Vector3 position, Quaternion rotatio) {
        if (path == null) {
            Debug.LogError("path为空");
            return null;
        }
        UnityEngine.Object assetObj = GetAsset(path, typeof(GameObject));
        if (assetObj == null) {
            return null;
        }
        return (GameObject)GameObject.Instantiate(assetObj, position, rotatio);
    }


    //实例化一个GameObject
    public GameObject GetGameObject(string path, bool resetTransform = false) {
        if (path == null) {
            Debug.LogError("path为空");
            return null;
        }
        UnityEngine.Object assetObj = GetAsset(path, typeof(GameObject));
        if (assetObj == null) {
            return null;
        }
        GameObject obj = (GameObject)GameObject.Instantiate(assetObj);
        // Instantiate is called without a parent, so the reset puts the copy at the world origin
        // with identity rotation and unit scale.
        if (obj != null && resetTransform) {
            Transform t = obj.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }
        return obj;
    }

	public T GetAsset<T> (string path) where T : class {
        return GetAsset(path, typeof(T)) as T;
	}

    public UnityEngine.Object GetAsset(string path, Type type) {
        if (path == null) {
            Debug.LogError("path为空");
            return null;
        }
        // A path without a slash returns null. Any other path goes to Resources.Load, which takes
        // a path relative to a Resources folder with no file extension.
        int index = path.IndexOf("/");
        if (index == -1) {
            return null;
        } else {
            return Resources.Load(path, type);
        }
    }




	public void ReleaseAsset(UnityEngine.Object asset) {
		if (asset == null) {
			Debug.LogError("资源对象为空");
			return;
		}
		Resources.UnloadAsset(asset);
	}
	
	//------------------------------------------------------------------------------------------------------------------------
	/// <summary>
	/// 获取Csv数据
	/// </summary>
	/// <param name="fileName"></param>
	/// <returns></returns>
	public static ArrayList GetCsvData(string fileName) {
        TextAsset binAsset = (TextAsset)Resources.Load(fileName,typeof(TextAsset));
        if (binAsset == null) {
			Debug.LogError(fileName + " not found");
			return null;
		}

		return GetCsvDataByText(binAsset);
	}
	
	/// <summary>
	/// 获取Cvs数据
	/// </summary>
	/// <param name="binAsset"></param>
	/// <returns></returns>
	public static ArrayList GetCsvDataByText(TextAsset binAsset) {
        string text = binAsset.text.Replace("\r\n", "\n").Replace("\r", "\n");
        string[] lines = text.Split("\n"[0]);
		ArrayList datas = new ArrayList ();
		int nameCount = 0;
		string[] names = null;
		string line = lines[1];
        string[] temp = line.Split("\t"[0]);
        string[] tempNames =new string[temp.Length];
        for (int j = 0; j < temp.Length; j++)
        {
            tempNames[j] = temp[j].Split('_')[0];
        }
        names = tempNames;					
		nameCount = names.Length;
		for(int i = 2;i < lines.Length;i++) {
			if (lines[i] == string.Empty) {
				continue ;
			}
			Dictionary<string, string> data = new Dictionary<string, string>();
			string[] temps = lines[i].Split("\t"[0]);
			// Rows whose field count differs from the header are dropped without notice.
			if (nameCount != temps.Length) {
				continue ;
			}
			
			for(int a=0;a < nameCount;a++) {
				data[names[a]] = temps[a];
			}
			datas.Add(data);
		}
		return datas;
	}
}
