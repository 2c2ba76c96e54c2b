// Stands in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine;

public class Component {
    public GameObject gameObject;
    public string name, tag;
    public Transform transform => gameObject.transform;
    public Collider collider => gameObject.GetComponent<Collider>();
}

public class Transform : Component { public Transform parent; }

public class Collider : Component { }

public class MonoBehaviour : Component {

    public static void print(object message) => Console.WriteLine(message);

    public void StartCoroutine(IEnumerator routine)
    {
        // Runs the whole routine at once and ignores what it yields, while Unity steps a coroutine
        // across frames.
        while (routine.MoveNext()) { }
    }
}

public class GameObject {

    public Transform transform;
    public bool activeSelf = true;
    List<Component> components = new();

    public GameObject()
    {
        transform = new Transform { gameObject = this };
    }

    public GameObject gameObject => this;

    public void SetActive(bool value) => activeSelf = value;

    public Component AddComponent(Type type)
    {
        Component component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public static class Time { public static float deltaTime; }

public static class Screen { public static int width = 800; }

public enum TextureFormat { RGB24 }

public class Texture2D {
    public byte[] bytes;
    public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
}

public class Material { public Texture2D mainTexture; }

public class Shader { }

public static class Application { public static void OpenURL(string url) => Console.WriteLine(url); }

public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

public class WWW {

    byte[] bytes;

    public WWW(string url)
    {
        // Blocks until the download ends, while Unity's WWW loads in the background.
        bytes = new HttpClient().GetByteArrayAsync(url).Result;
    }

    public string text => Encoding.UTF8.GetString(bytes);

    public void LoadImageIntoTexture(Texture2D texture) => texture.bytes = bytes;
}
