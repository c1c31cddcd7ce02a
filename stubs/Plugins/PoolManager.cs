// Stand-in for the PathologicalGames pool plug-in (PoolManager, SpawnPool), in the global namespace as the game's code uses it.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
    public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}

public class SpawnPoolsDict
{
    readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

    public SpawnPool this[string key] { get { return pools[key]; } }


    public void Add(SpawnPool spawnPool)
    {
        pools[spawnPool.poolName] = spawnPool;
    }

    public bool Remove(SpawnPool spawnPool)
    {
        foreach (KeyValuePair<string, SpawnPool> pair in pools)
        {
            if ((object)pair.Value == spawnPool) return pools.Remove(pair.Key);
        }
        return false;
    }

    public bool Destroy(string poolName)
    {
        SpawnPool spawnPool;
        if (!pools.TryGetValue(poolName, out spawnPool)) return false;
        pools.Remove(poolName);
        if (spawnPool != null) Object.Destroy(spawnPool.gameObject);
        return true;
    }
}

public class SpawnPool : MonoBehaviour
{
    public string poolName = "";
    readonly List<Transform> spawned = new List<Transform>();
    readonly List<Transform> despawned = new List<Transform>();
    readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();

    void Awake()
    {
        if (string.IsNullOrEmpty(poolName)) poolName = gameObject.name;
        PoolManager.Pools.Add(this);
    }

    void OnDestroy()
    {
        PoolManager.Pools.Remove(this);
    }

    /// <summary>
    /// Unlike PoolManager, no OnSpawned message is sent to the instance.
    /// </summary>
    public Transform Spawn(Transform prefab)
    {
        despawned.RemoveAll(t => t == null);
        Transform inst = despawned.Find(t => prefabOf[t] == prefab);
        if (inst != null)
        {
            despawned.Remove(inst);
        }
        else
        {
            inst = ((GameObject)Object.Instantiate(prefab.gameObject)).transform;
            inst.parent = transform;
            prefabOf[inst] = prefab;
        }
        inst.gameObject.SetActive(true);
        spawned.Add(inst);
        return inst;
    }

    /// <summary>
    /// No OnDespawned message is sent either.
    /// </summary>
    public void DespawnAll()
    {
        foreach (Transform t in spawned)
        {
            if (t == null) continue;
            t.gameObject.SetActive(false);
            t.parent = transform;
            despawned.Add(t);
        }
        spawned.Clear();
    }
}
