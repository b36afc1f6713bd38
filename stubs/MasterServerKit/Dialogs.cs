// Stand-in for Master Server Kit (studio-modified copy): the demo UI's windows (alert, loading, chat); they hold their state, show the window objects a scene gives them and write the chat into its Text.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MasterServerKit
{
    /// <summary>An open window: its name, title and text.</summary>
    public class KitWindow
    {
        public string name;
        public string title;
        public string text;
        /// <summary>A long loading dialog (isLongLoading_once): it stays open through the next scene load.</summary>
        public bool keepOnLoad;
    }

    public class WindowManager
    {
        static WindowManager instance;
        public static WindowManager Instance
        {
            get
            {
                KitState.Hook();
                return instance ?? (instance = new WindowManager());
            }
        }

        /// <summary>Open windows, oldest first.</summary>
        public readonly List<KitWindow> openWindows = new List<KitWindow>();

        /// <summary>A scene's window objects by window name (the start's alert window, with its button): each is active while its window is open.</summary>
        public readonly Dictionary<string, GameObject> windowObjects = new Dictionary<string, GameObject>();

        public KitWindow OpenWindow(string name, string title, string text)
        {
            var w = new KitWindow { name = name, title = title, text = text };
            openWindows.Add(w);
            Show(name);
            Debug.Log("[window " + name + "] " + (string.IsNullOrEmpty(title) ? "" : title + ": ") + text);
            return w;
        }

        public bool IsOpen(string name) => openWindows.Exists(w => w.name == name);

        public void CloseWindow(string name) { openWindows.RemoveAll(w => w.name == name); Show(name); }

        void Show(string name)
        {
            GameObject go;
            if (windowObjects.TryGetValue(name, out go) && go) go.SetActive(IsOpen(name));
        }
    }

    public static class WindowUtils
    {
        public static void OpenAlertDialog(string title, string text)
        {
            WindowManager.Instance.OpenWindow(AlertDialog.WindowName, title, text);
        }

        public static void OpenLoadingDialog(string text)
        {
            WindowManager.Instance.CloseWindow(LoadingDialog.WindowName);
            WindowManager.Instance.OpenWindow(LoadingDialog.WindowName, null, text).keepOnLoad = LoadingDialog.isLongLoading_once;
            LoadingDialog.isLongLoading_once = false;
        }
    }

    public class AlertDialog
    {
        public const string WindowName = "GameClient_AlertDialog";
        /// <summary>Studio addition: run once when the alert's button is pressed.</summary>
        public static Action Act_OnBtnPressed;

        /// <summary>The alert's button: closes the alert and runs Act_OnBtnPressed once.</summary>
        public static void OnButtonPressed()
        {
            WindowManager.Instance.CloseWindow(WindowName);
            Action a = Act_OnBtnPressed;
            Act_OnBtnPressed = null;
            if (a != null) a();
        }
    }

    public class LoadingDialog
    {
        public const string WindowName = "GameClient_LoadingDialog";
        /// <summary>Studio addition: the next loading dialog is a long one.</summary>
        public static bool isLongLoading_once;
    }

    public class ChatDialog : MonoBehaviour
    {
        public Action<string> onSendButtonPressed;
        /// <summary>The chat text shown, one line a message (a Text the scene gives it).</summary>
        public Text chatText;

        public void WriteText(string text) { chatText.text += (chatText.text.Length == 0 ? "" : "\n") + text; }

        /// <summary>The send button with what was typed.</summary>
        public void OnSendButtonPressed(string typed)
        {
            if (onSendButtonPressed != null) onSendButtonPressed(typed);
        }
    }

    /// <summary>PlayerLoop.Reset also stops the stand-in servers and closes the windows; a scene load closes the windows of the scene left.</summary>
    internal static class KitState
    {
        static bool hooked;

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            UnityEngine.Networking.NetPump.onReset += Reset;
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) =>
            {
                if (mode != UnityEngine.SceneManagement.LoadSceneMode.Single) return;
                WindowManager.Instance.openWindows.RemoveAll(w => !w.keepOnLoad);
                foreach (KitWindow w in WindowManager.Instance.openWindows) w.keepOnLoad = false;
            };
        }

        static void Reset()
        {
            MasterServer.Stop();
            ZoneServer.Stop();
            WindowManager.Instance.openWindows.Clear();
            AlertDialog.Act_OnBtnPressed = null;
            LoadingDialog.isLongLoading_once = false;
        }
    }
}
