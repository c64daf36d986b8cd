// The host's part of Unity, and no more: builds the two scenes' root objects (the preloading scene, whose
// PreloadingScreenToMain loads "GameScene", and GameScene with its cameras, the EventSystem, the sea's WaterCollider, the FPS display's canvas and the GameEngine object with GameEngine and MonetizationAds),
// runs the frame loop and carries out the player's commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class GamePlayer
{
    // 50 frames a second: each frame holds one physics step, as the game's touch handling in FixedUpdate needs
    public const float FRAME_TIME = 0.02f;

    // a new start of the program: no objects, saved data read again from the data folder
    public GamePlayer()
    {
        EngineLoop.reset();
        PlayerPrefs.reload();
        EngineLoop.registerScene("PreloadingScene", buildPreloadingScene);
        EngineLoop.registerScene("GameScene", buildGameScene);
        EngineLoop.loadScene("PreloadingScene");
    }

    static Dictionary<FieldInfo, object> s_initialStatics;

    // the game's static fields as a new process has them when GameScene starts: the first start of this
    // process keeps their values (the game's static initializers are values: numbers, vectors, strings),
    // each later start puts them back (but the camera's, which its Awake has just set)
    static void resetStatics(Assembly assembly, Type except)
    {
        bool first = s_initialStatics == null;
        if (first) s_initialStatics = new Dictionary<FieldInfo, object>();
        foreach (Type type in assembly.GetTypes())
        {
            if (type.ContainsGenericParameters || type == except) continue;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsLiteral || f.IsInitOnly) continue;
                if (first) s_initialStatics[f] = f.GetValue(null);
                else f.SetValue(null, s_initialStatics[f]);
            }
        }
    }

    static void buildPreloadingScene()
    {
        new GameObject("PreloadingScreenToMain").AddComponent<PreloadingScreenToMain>();
    }

    static void buildGameScene()
    {
        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<PixelPerfectCamera>();
        mainCamera.transform.position = new Vector3(0f, 0f, -10f);
        GameObject secondaryCamera = new GameObject("Secondary Camera");
        secondaryCamera.AddComponent<Camera>();
        secondaryCamera.transform.position = new Vector3(0f, 0f, -10f);
        resetStatics(typeof(GameEngine).Assembly, typeof(PixelPerfectCamera));
        new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
        GameObject water = new GameObject("WaterCollider");
        water.AddComponent<BoxCollider>().isTrigger = true;
        water.AddComponent<WaterCollider>();
        GameObject fpsCanvas = new GameObject("FPSCanvas");
        fpsCanvas.AddComponent<Canvas>();
        GameObject fpsText = new GameObject("FPSText");
        fpsText.transform.SetParent(fpsCanvas.transform);
        fpsText.AddComponent<FPSDisplay>();
        GameObject gameEngine = new GameObject("GameEngine");
        gameEngine.AddComponent<GameEngine>();
        gameEngine.AddComponent<MonetizationAds>();
    }

    public void frames(int n)
    {
        for (int i = 0; i < n; i++) EngineLoop.frame(FRAME_TIME);
    }

    // carries out one command line and answers what it prints
    public string run(string line)
    {
        string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return string.Empty;
        switch (w[0])
        {
            case "frames":
                frames(int.Parse(w[1]));
                return string.Empty;
            case "click":
                return click(w[1], w.Length > 2 ? w[2] : null);
            case "touch":
                touch(new Vector2(num(w[1]), num(w[2])), new Vector2(num(w[1]), num(w[2])));
                return string.Empty;
            case "drag":
                touch(new Vector2(num(w[1]), num(w[2])), new Vector2(num(w[3]), num(w[4])));
                return string.Empty;
            case "contact":
                EngineLoop.contact(GameObject.Find(w[1]), GameObject.Find(w[2]));
                return string.Empty;
            case "screen":
                return screen();
            case "state":
                return state();
            default:
                return "unknown command: " + w[0] + "\n";
        }
    }

    static float num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // a finger down at one point, moved to the other, and lifted, a frame each step
    void touch(Vector2 from, Vector2 to)
    {
        Input.setTouch(from, TouchPhase.Began);
        frames(1);
        if (from != to)
        {
            for (int i = 1; i <= 5; i++)
            {
                Input.setTouch(Vector2.Lerp(from, to, i / 5f), TouchPhase.Moved);
                frames(1);
            }
        }
        Input.setTouch(to, TouchPhase.Ended);
        frames(1);
    }

    // what a Button's onClick does in Unity: the public method of the ButtonEvents component
    string click(string target, string arg)
    {
        // "Object:Class.Method" names the object whose button it is (a GUI holds several of one class)
        int colon = target.IndexOf(':');
        GameObject holder = colon > 0 ? GameObject.Find(target.Substring(0, colon)) : null;
        target = target.Substring(colon + 1);
        int dot = target.LastIndexOf('.');
        string className = target.Substring(0, dot);
        string methodName = target.Substring(dot + 1);
        Type type = typeof(GameEngine).Assembly.GetType(className);
        if (type == null) return "no class " + className + "\n";
        Component component = null;
        if (holder != null) component = holder.GetComponent(type) ?? holder.AddComponent(type);
        else foreach (GameObject go in EngineLoop.sceneObjects())
        {
            if (!go.activeInHierarchy) continue;
            component = Array.Find(go.GetComponents<Component>(), c => type.IsInstanceOfType(c));
            if (component != null) break;
        }
        if (component == null) component = guiObject(className).AddComponent(type);
        MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
        if (method == null) return "no method " + target + "\n";
        ParameterInfo[] ps = method.GetParameters();
        object[] args = new object[ps.Length];
        if (ps.Length == 1) args[0] = Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture);
        method.Invoke(component, args);
        return string.Empty;
    }

    // the shown GUI whose buttons the class serves, by name (PromptSaveButtonEvents: "PromptSaveGUI(Clone)"),
    // else a new placeholder object
    static GameObject guiObject(string className)
    {
        int end = className.IndexOf("ButtonEvent");
        string gui = (end > 0 ? className.Substring(0, end) : className) + "GUI";
        foreach (GameObject go in EngineLoop.sceneObjects())
        {
            if (go.transform.parent == null && go.activeInHierarchy && go.name.StartsWith(gui) && hasShownCanvas(go)) return go;
        }
        return GameObject.createPlaceholder(className);
    }

    // each shown Canvas with the texts and buttons it shows
    public string screen()
    {
        StringBuilder sb = new StringBuilder();
        foreach (GameObject go in EngineLoop.sceneObjects())
        {
            if (!go.activeInHierarchy) continue;
            if (!hasShownCanvas(go) || (go.transform.parent != null && hasShownCanvasAbove(go.transform.parent))) continue;
            sb.Append("[").Append(go.name).Append("]\n");
            foreach (Text t in go.GetComponentsInChildren<Text>())
            {
                if (t.enabled && t.text.Length > 0) sb.Append("  text ").Append(t.gameObject.name).Append(": ").Append(t.text.Replace("\n", " / ")).Append("\n");
            }
            foreach (Button b in go.GetComponentsInChildren<Button>())
            {
                if (b.enabled) sb.Append("  button ").Append(b.gameObject.name).Append("\n");
            }
        }
        return sb.ToString();
    }

    static bool hasShownCanvas(GameObject go)
    {
        return Array.Exists(go.GetComponents<Canvas>(), c => c.enabled);
    }

    static bool hasShownCanvasAbove(Transform t)
    {
        for (; t != null; t = t.parent) if (hasShownCanvas(t.gameObject)) return true;
        return false;
    }

    // the game's state by the name of the State field that holds it, money, world and level
    public string state()
    {
        StringBuilder sb = new StringBuilder();
        if (GameEngine.m_stateMachine == null) return "game: not started\n";
        sb.Append("game: ").Append(stateName(typeof(GameEngine), null, GameEngine.m_stateMachine.m_currentState)).Append("\n");
        if (GameEngine.m_worldLevelSystem != null && GameEngine.m_worldLevelSystem.m_stateMachine != null)
        {
            sb.Append("worldlevel: ").Append(stateName(typeof(WorldLevelSystem), GameEngine.m_worldLevelSystem, GameEngine.m_worldLevelSystem.m_stateMachine.m_currentState)).Append("\n");
            sb.Append("world: ").Append(GameEngine.m_worldLevelSystem.m_currentWorld).Append(" level: ").Append(GameEngine.m_worldLevelSystem.m_currentLevel).Append("\n");
        }
        if (GameEngine.m_playerSystem != null) sb.Append("money: ").Append(GameEngine.m_playerSystem.m_money).Append("\n");
        // an item demo, while one plays
        if (GameEngine.m_demoSystem != null && GameEngine.m_demoSystem.m_stateMachine.m_currentState != GameEngine.m_demoSystem.m_stateIdle)
            sb.Append("demo: ").Append(stateName(typeof(DemoSystem), GameEngine.m_demoSystem, GameEngine.m_demoSystem.m_stateMachine.m_currentState)).Append("\n");
        return sb.ToString();
    }

    public static string stateName(Type owner, object instance, State state)
    {
        if (state == null) return "none";
        foreach (FieldInfo f in owner.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance))
        {
            if (f.FieldType != typeof(State) || (!f.IsStatic && instance == null)) continue;
            if (f.GetValue(f.IsStatic ? null : instance) == state) return f.Name;
        }
        return "unnamed";
    }
}
