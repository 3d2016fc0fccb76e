// A plain stand-in for the Unity engine, not Unity itself: only the members that the scripts in
// src/ and the player in example/ call. Its state is static, as Unity's is.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public class Component
  {
  }

  public class MonoBehaviour : Component
  {
    public static void print(object message) {
      Console.WriteLine(message);
    }
  }

  public class GameObject
  {
    public string name;
    public GameObject parent;
    public bool activeSelf = true;
    private List<Component> components = new List<Component>();

    public GameObject(string name, GameObject parent = null) {
      this.name = name;
      this.parent = parent;
    }

    /// <summary>
    /// Hiding a group hides what it holds.
    /// </summary>
    public bool activeInHierarchy {
      get { return activeSelf && (parent == null || parent.activeInHierarchy); }
    }

    public void SetActive(bool value) {
      activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new() {
      T component = new T();
      components.Add(component);
      return component;
    }

    public T GetComponent<T>() where T : Component {
      foreach (Component component in components) {
        if (component is T found) {
          return found;
        }
      }
      return null;
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b) {
      this.r = r;
      this.g = g;
      this.b = b;
      a = 1.0f;
    }

    public static Color yellow {
      get { return new Color(1.0f, 1.0f, 0.0f); }
    }
  }

  public static class Application
  {
    /// <summary>
    /// Set by Quit; the player closes when it is.
    /// </summary>
    public static bool quitted;

    public static void Quit() {
      quitted = true;
    }
  }
}

namespace UnityEngine.UI
{
  public class Image : Component
  {
    public Color color = new Color(1.0f, 1.0f, 1.0f);
  }
}

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    /// <summary>
    /// The scene asked for by the last LoadScene; the player loads it after the click.
    /// </summary>
    public static string requested;

    public static void LoadScene(string sceneName) {
      requested = sceneName;
    }
  }
}

namespace TMPro
{
  // A plain stand-in for TextMeshPro's text component: only the text the scripts set.
  public class TextMeshProUGUI : UnityEngine.Component
  {
    public string text = "";
  }
}
