using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class EngineTests
{
    public class BaseProbe : MonoBehaviour
    {
        public List<string> calls = new List<string>();
        public virtual void Awake() { calls.Add("Base.Awake"); }
        void Update() { calls.Add("Base.Update"); }
    }

    public class DerivedProbe : BaseProbe
    {
        new void Awake() { calls.Add("Derived.Awake"); }
        void Start() { calls.Add("Derived.Start"); }
    }

    public class Holder : MonoBehaviour
    {
        public Transform child;
        public BaseProbe probe;
    }

    [Fact]
    public void MessagesGoToTheMostDerivedMethodOnly()
    {
        Engine.Reset();
        DerivedProbe p = new GameObject("P").AddComponent<DerivedProbe>();
        Engine.RunFrame();
        Assert.Equal(new[] { "Derived.Awake", "Derived.Start", "Base.Update" }, p.calls);
    }

    [Fact]
    public void DestroyTakesEffectAtTheEndOfTheFrame()
    {
        Engine.Reset();
        GameObject go = new GameObject("Doomed");
        Object.Destroy(go);
        Assert.True(go != null);
        Assert.Same(go, GameObject.Find("Doomed"));
        Engine.RunFrame();
        Assert.True(go == null);
        Assert.Null(GameObject.Find("Doomed"));
    }

    [Fact]
    public void InstantiatePointsInnerReferencesAtTheClone()
    {
        Engine.Reset();
        GameObject outside = new GameObject("Outside");
        GameObject root = new GameObject("Item");
        GameObject child = new GameObject("Child");
        child.transform.parent = root.transform;
        Holder h = root.AddComponent<Holder>();
        h.child = child.transform;
        h.probe = outside.AddComponent<BaseProbe>();
        Holder copy = (Holder)Object.Instantiate(h);
        Assert.Equal("Item(Clone)", copy.name);
        Assert.Same(copy.transform.Find("Child"), copy.child);
        Assert.Same(h.probe, copy.probe);
    }
}
