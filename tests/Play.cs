using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts from an empty world and plays the scenes as the host builds them, with the host's commands
public abstract class Play
{
    protected Play()
    {
        Engine.Reset();
        Scenes.Register();
    }

    protected static void Load(int scene) => Application.LoadLevel(scene);
    protected static void Do(params string[] commands)
    {
        foreach (var c in commands) Assert.Equal("", Host.Run(c));
    }
    protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);
    protected static bool Active(string name) => Find(name).activeSelf;
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
    protected static Vector3 At(string name) => Find(name).transform.position;
    protected static UI Ui => Get<UI>("UI");
}
