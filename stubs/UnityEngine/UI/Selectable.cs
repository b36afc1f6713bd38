// Stand-in for Unity UI: Selectable, Button, Toggle, ToggleGroup, Slider, InputField, Dropdown, ScrollRect.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        internal override void OnAttached() { RectTransform.Require(this); }

        // Whether a pointer may press it: active, enabled, interactable, and no enclosing
        // CanvasGroup forbids interaction.
        internal bool Pressable()
        {
            if (!IsActive() || !interactable) return false;
            // Every enabled CanvasGroup up to the root counts here; Unity stops at a group whose
            // ignoreParentGroups is set, which this CanvasGroup lacks.
            for (Transform t = transform; t != null; t = t.parent)
                foreach (var g in t.GetComponents<CanvasGroup>())
                    if (g.enabled && !g.interactable) return false;
            return true;
        }

        // What a left click on it does: every enabled IPointerClickHandler on its object hears it.
        internal bool PointerClick()
        {
            if (!Pressable()) return false;
            var data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, pointerPress = gameObject };
            foreach (var h in gameObject.GetComponents<IPointerClickHandler>())
            {
                var b = h as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                h.OnPointerClick(data);
            }
            return true;
        }

        internal static Func<object, object> Remapper(Dictionary<Object, Object> map)
        {
            return t => { Object o = t as Object, m; return o != null && map.TryGetValue(o, out m) ? m : t; };
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !Pressable()) return;
            onClick.Invoke();
        }

        // Stand-in only: a pointer click from outside (start program, tests). False when the
        // button can't be pressed (inactive, disabled or not interactable).
        public bool Click() { return PointerClick(); }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            onClick = (ButtonClickedEvent)onClick.Copy(Remapper(map));
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public ToggleGroup group { get; set; }

        bool m_IsOn;
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (value == m_IsOn) return;
                m_IsOn = value;
                // Here the group is told even when it or this toggle is inactive, and turning a
                // toggle off is never refused; Unity does this only for an active toggle in an
                // active group, and keeps the toggle on when none other is on and the group allows
                // no switching off.
                if (value && group != null) group.TurnOthersOff(this);
                onValueChanged.Invoke(value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !Pressable()) return;
            if (m_IsOn && group != null && !group.allowSwitchOff) return;
            isOn = !m_IsOn;
        }

        // Stand-in only: a pointer click from outside; flips isOn (a toggle that is on in a group
        // that allows no switching off stays on). False when it can't be pressed.
        public bool Click() { return PointerClick(); }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            onValueChanged = (ToggleEvent)onValueChanged.Copy(Remapper(map));
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff { get; set; }

        internal void TurnOthersOff(Toggle on)
        {
            foreach (var t in FindObjectsOfType<Toggle>())
                if (t != on && t.group == this && t.isOn) t.isOn = false;
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        float m_MinValue, m_MaxValue = 1f, m_Value;
        public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
        public float value { get { return m_Value; } set { Set(value); } }

        void Set(float v)
        {
            v = Mathf.Clamp(v, m_MinValue, m_MaxValue);
            if (v == m_Value) return;
            m_Value = v;
            onValueChanged.Invoke(v);
        }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            onValueChanged = (SliderEvent)onValueChanged.Copy(Remapper(map));
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        string m_Text = string.Empty;
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? string.Empty;
                if (v == m_Text) return;
                m_Text = v;
                onValueChanged.Invoke(v);
            }
        }

        // Stand-in only: a player types into the field and leaves it (onValueChanged, then onEndEdit).
        public void Type(string typed) { text = typed; onEndEdit.Invoke(m_Text); }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            onValueChanged = (OnChangeEvent)onValueChanged.Copy(Remapper(map));
            onEndEdit = (SubmitEvent)onEndEdit.Copy(Remapper(map));
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
        }
        public class DropdownEvent : UnityEvent<int> { }

        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public List<OptionData> options { get; set; } = new List<OptionData>();
        public Text captionText { get; set; }

        // The chosen index survives ClearOptions/AddOptions; only setting it clamps it to the
        // current options.
        int m_Value;
        public int value
        {
            get { return m_Value; }
            set
            {
                // With no options this sets 0 and may fire onValueChanged, where Unity ignores the
                // set; the clamped value is compared, so setting 7 on three options while 2 is
                // chosen does nothing here, where Unity refreshes and fires with 2.
                int v = Mathf.Clamp(value, 0, Math.Max(0, options.Count - 1));
                if (v == m_Value) return;
                m_Value = v;
                RefreshShownValue();
                onValueChanged.Invoke(v);
            }
        }

        public void ClearOptions() { options.Clear(); RefreshShownValue(); }
        public void AddOptions(List<string> options) { foreach (var s in options) this.options.Add(new OptionData(s)); RefreshShownValue(); }

        public void RefreshShownValue()
        {
            // An index past the options shows an empty caption here; Unity clamps it and shows the
            // last option.
            if (captionText != null) captionText.text = m_Value < options.Count ? options[m_Value].text : string.Empty;
        }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            onValueChanged = (DropdownEvent)onValueChanged.Copy(Remapper(map));
            options = options.ConvertAll(o => new OptionData(o.text));
        }
    }

    public class ScrollRect : UIBehaviour
    {
        internal override void OnAttached() { RectTransform.Require(this); }
        public RectTransform content { get; set; }
        Vector2 m_NormalizedPosition = new Vector2(0f, 1f);
        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set { m_NormalizedPosition = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y)); }
        }
    }
}
