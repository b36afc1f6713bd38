// The program's start: small helpers the scene builders use to make objects, UI elements and placeholder art.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Start
{
    static class Kit
    {
        /// <summary>A GameObject, under <paramref name="parent"/> when given, active unless said otherwise.</summary>
        public static GameObject Go(string name, Transform parent = null, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            if (!active) go.SetActive(false);
            return go;
        }

        public static GameObject Go(string name, Vector3 position, Transform parent = null)
        {
            var go = Go(name, parent);
            go.transform.position = position;
            return go;
        }

        /// <summary>A UI element (RectTransform) under <paramref name="parent"/>.</summary>
        public static GameObject Ui(string name, Transform parent, bool active = true)
        {
            var go = Go(name, parent, active);
            go.AddComponent<RectTransform>();
            return go;
        }

        public static Canvas Canvas(string name, Transform parent = null)
        {
            var go = Go(name, parent);
            var canvas = go.AddComponent<Canvas>();
            go.AddComponent<CanvasScaler>();
            return canvas;
        }

        /// <summary>A Text; a caption with words is the scene's I2 term "ui/&lt;caption&gt;" (Localize), shown in the current language.</summary>
        public static Text Label(string name, Transform parent, string text, bool active = true)
        {
            var t = Ui(name, parent, active).AddComponent<Text>();
            t.text = text;
            if (System.Linq.Enumerable.Any(text, char.IsLetter)) t.gameObject.AddComponent<I2.Loc.Localize>().Term = "ui/" + text;
            return t;
        }

        public static Image Image(string name, Transform parent, Color color, bool active = true)
        {
            var img = Ui(name, parent, active).AddComponent<Image>();
            img.color = color;
            return img;
        }

        /// <summary>A button with its caption in a child Text; <paramref name="onClick"/> is the listener the scene set on it.</summary>
        public static Button Button(string name, Transform parent, string caption, UnityAction onClick, float y = 0f)
        {
            var go = Ui(name, parent);
            go.AddComponent<Image>();
            var b = go.AddComponent<Button>();
            Label("Text", go.transform, caption);
            ((RectTransform)go.transform).anchoredPosition = new Vector2(0f, y);
            if (onClick != null) b.onClick.AddListener(onClick);
            return b;
        }

        /// <summary>The highlight frame of a menu: an image whose first child is the marker the menus switch on and off.</summary>
        public static Image Selection(Transform parent)
        {
            var img = Image("ImgSelected", parent, Color.white);
            Image("Marker", img.transform, Color.white);
            return img;
        }

        /// <summary>Placeholder art: a prefab at <paramref name="path"/> whose Animation holds one clip (<paramref name="clipName"/>).</summary>
        public static void AnimationPrefab(string path, string clipName, float length)
        {
            Resources.RegisterPrefab(path, go =>
            {
                var anim = go.AddComponent<Animation>();
                anim.clip = new AnimationClip(clipName, length);
                anim.AddClip(anim.clip, clipName);
            });
        }

        /// <summary>Adds placeholder clips (name, length) to an Animation.</summary>
        public static void AddClips(Animation anim, (string name, float length)[] clips)
        {
            foreach (var c in clips)
                if (anim[c.name] == null) anim.AddClip(new AnimationClip(c.name, c.length), c.name);
        }
    }
}
