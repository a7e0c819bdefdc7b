// Stand-in for Silverlight's browser bridge (System.Windows.Browser): the host page, its window and document, script
// objects and the [ScriptableMember] marks. Out of the browser there is no page: calls into the page's script find no
// function and answer null, as the bridge does for a missing property; the page address comes from the app's settings.
using System;
using System.Collections.Generic;
using System.Net;

namespace System.Windows.Browser
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ScriptableMemberAttribute : Attribute
    {
        public string ScriptAlias { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ScriptableTypeAttribute : Attribute
    {
    }

    /// <summary>An object of the page's script: its named properties and functions.</summary>
    public class ScriptObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public virtual object GetProperty(string name)
        {
            object value;
            return properties.TryGetValue(name, out value) ? value : null;
        }

        public virtual void SetProperty(string name, object value)
        {
            properties[name] = value;
        }

        /// <summary>Calls the script function <paramref name="name"/>: a function registered with SetProperty as a
        /// delegate runs; a missing one answers null.</summary>
        public virtual object Invoke(string name, params object[] args)
        {
            var function = GetProperty(name) as Delegate;
            return function != null ? function.DynamicInvoke(new object[] { args }) : null;
        }

        public virtual object InvokeSelf(params object[] args)
        {
            return null;
        }
    }

    public class HtmlDocument : ScriptObject
    {
        public Uri DocumentUri { get; set; }
        public string Cookies { get; set; }
    }

    public class HtmlWindow : ScriptObject
    {
        /// <summary>The addresses the app asked the window to navigate to, last one last.</summary>
        public readonly List<Uri> Navigated = new List<Uri>();

        public void Navigate(Uri navigateToUri)
        {
            Navigated.Add(navigateToUri);
        }

        public void Navigate(Uri navigateToUri, string target)
        {
            Navigated.Add(navigateToUri);
        }

        public object Eval(string code)
        {
            return null;
        }

        public ScriptObject CreateInstance(string typeName, params object[] args)
        {
            return GetProperty(typeName) as ScriptObject;
        }

        public bool Confirm(string confirmText)
        {
            return false;
        }

        public void Alert(string alertText)
        {
        }
    }

    public static class HtmlPage
    {
        private static readonly Dictionary<string, object> scriptable = new Dictionary<string, object>();

        static HtmlPage()
        {
            Window = new HtmlWindow();
            Document = new HtmlDocument { DocumentUri = new Uri("http://127.0.0.1/"), Cookies = string.Empty };
        }

        public static HtmlWindow Window { get; private set; }
        public static HtmlDocument Document { get; private set; }

        public static bool IsEnabled
        {
            get { return true; }
        }

        /// <summary>Makes <paramref name="instance"/> reachable from the page's script as content.<paramref name="scriptKey"/>.</summary>
        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            scriptable[scriptKey] = instance;
        }

        public static object GetScriptableObject(string scriptKey)
        {
            object instance;
            return scriptable.TryGetValue(scriptKey, out instance) ? instance : null;
        }
    }

    public static class HttpUtility
    {
        public static string HtmlEncode(string html)
        {
            return WebUtility.HtmlEncode(html);
        }

        public static string HtmlDecode(string html)
        {
            return WebUtility.HtmlDecode(html);
        }

        public static string UrlEncode(string url)
        {
            return Uri.EscapeDataString(url ?? string.Empty);
        }

        public static string UrlDecode(string url)
        {
            return Uri.UnescapeDataString(url ?? string.Empty);
        }
    }
}
