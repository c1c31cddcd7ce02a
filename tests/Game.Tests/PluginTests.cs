using System.Collections;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class PluginTests
{
    class Counter : MonoBehaviour
    {
        public int hits;
        void Hit() { hits++; }
    }

    [Fact]
    public void MiniJsonDecodesToHashtableArrayListAndDouble()
    {
        Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode("{\"code\":0,\"content\":{\"list\":[1,\"a\"]}}");
        Assert.IsType<double>(data["code"]);
        Assert.Equal("0", data["code"].ToString());
        ArrayList list = (ArrayList)((Hashtable)data["content"])["list"];
        Assert.Equal(2, list.Count);
    }

    [Fact]
    public void SpawnPoolReusesInstancesAfterDespawnAll()
    {
        GameObject poolObject = new GameObject("TestPool");
        SpawnPool pool = poolObject.AddComponent<SpawnPool>();
        Assert.Same(pool, PoolManager.Pools["TestPool"]);
        Transform prefab = new GameObject("Item").transform;
        Transform first = pool.Spawn(prefab);
        pool.DespawnAll();
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(first, pool.Spawn(prefab));
        Assert.True(first.gameObject.activeSelf);
        Assert.True(PoolManager.Pools.Destroy("TestPool"));
    }

    [Fact]
    public void EventDelegateRunsAPrivateMethodNamedByAView()
    {
        Counter counter = new GameObject("Counter").AddComponent<Counter>();
        UIButton button = counter.gameObject.AddComponent<UIButton>();
        button.onClick.Add(new EventDelegate(counter, "Hit"));
        Engine.SendMessage(counter.gameObject, "OnClick");
        Assert.Equal(1, counter.hits);
    }
}
