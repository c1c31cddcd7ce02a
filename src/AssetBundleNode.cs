/*
 * Holds a path, a version number and a global flag for one asset bundle entry, each readable and
 * writable through a property. It derives from UnityEngine.Object but adds no behavior beyond
 * storage.
 */
using UnityEngine;

public class AssetBundleNode : Object
{
    private int version;
    private bool globalAsset;

    private string path;

    public AssetBundleNode(string path, int version)
    {
        this.path = path;
        this.version = version;

        // The two-argument form always marks the entry as not global.
        globalAsset = false;
    }

    public AssetBundleNode(string path, int version, bool globalAsset)
    {
        this.path = path;
        this.version = version;
        this.globalAsset = globalAsset;
    }

    public string Path
    {
        get
        {
            return path;
        }
        set
        {
            path = value;
        }
    }

    public int Version
    {
        get
        {
            return version;
        }
        set
        {
            version = value;
        }
    }

    public bool GlobalAsset
    {
        get
        {
            return globalAsset;
        }
        set
        {
            globalAsset = value;
        }
    }

}
