// Part of the stand-in for the Unity engine: attributes, GUIContent and TextEditor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }

    public class GUIContent
    {
        internal string text;
        public GUIContent(string text) { this.text = text ?? ""; }
    }

    // Unity 4's TextEditor: Copy() puts the content's text on the clipboard.
    public class TextEditor
    {
        public GUIContent content = new GUIContent("");
        public void OnFocus() { }
        public void Copy() => Console.WriteLine("[Engine] Clipboard " + (content?.text ?? ""));
    }
}
