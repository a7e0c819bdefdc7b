// Stand-in for Nustache (Mustache templates for .NET, not served): Render.StringToString renders a template against
// data: {{name}} (HTML-escaped), {{{name}}} and {{&name}} (raw), sections {{#name}}..{{/name}} (repeated for each item
// of a list, entered for a true or present value), inverted sections {{^name}}..{{/name}}, comments {{!..}}, dotted
// names, and the current item {{.}}. Names are looked up through the context stack: on an XML element (the score
// result document) an attribute, else the child elements of that name; on other objects a property or dictionary key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Nustache.Core
{
    public static class Render
    {
        public static string StringToString(string template, object data)
        {
            var output = new StringBuilder();
            RenderPart(template ?? string.Empty, 0, (template ?? string.Empty).Length, new List<object> { data }, output);
            return output.ToString();
        }

        private static void RenderPart(string t, int start, int end, List<object> stack, StringBuilder output)
        {
            var pos = start;
            while (pos < end)
            {
                var open = t.IndexOf("{{", pos, end - pos, StringComparison.Ordinal);
                if (open < 0)
                {
                    output.Append(t, pos, end - pos);
                    return;
                }
                output.Append(t, pos, open - pos);
                var triple = open + 2 < end && t[open + 2] == '{';
                var close = t.IndexOf(triple ? "}}}" : "}}", open, StringComparison.Ordinal);
                if (close < 0)
                    throw new FormatException("Unclosed tag at " + open);
                var tag = t.Substring(open + (triple ? 3 : 2), close - open - (triple ? 3 : 2)).Trim();
                pos = close + (triple ? 3 : 2);
                if (triple)
                {
                    output.Append(Text(Lookup(stack, tag)));
                    continue;
                }
                var kind = tag.Length > 0 ? tag[0] : ' ';
                var name = tag.Length > 0 ? tag.Substring(1).Trim() : tag;
                switch (kind)
                {
                    case '!':
                        break;
                    case '&':
                        output.Append(Text(Lookup(stack, name)));
                        break;
                    case '#':
                    case '^':
                        int innerEnd, after;
                        FindClose(t, pos, end, name, out innerEnd, out after);
                        var value = Lookup(stack, name);
                        var items = Items(value);
                        if (kind == '^')
                        {
                            if (items.Count == 0)
                                RenderPart(t, pos, innerEnd, stack, output);
                        }
                        else
                        {
                            foreach (var item in items)
                            {
                                stack.Add(item);
                                RenderPart(t, pos, innerEnd, stack, output);
                                stack.RemoveAt(stack.Count - 1);
                            }
                        }
                        pos = after;
                        break;
                    default:
                        output.Append(WebUtility.HtmlEncode(Text(Lookup(stack, tag))));
                        break;
                }
            }
        }

        private static void FindClose(string t, int from, int end, string name, out int innerEnd, out int after)
        {
            var depth = 1;
            var pos = from;
            while (pos < end)
            {
                var open = t.IndexOf("{{", pos, end - pos, StringComparison.Ordinal);
                if (open < 0)
                    break;
                var close = t.IndexOf("}}", open, StringComparison.Ordinal);
                var tag = t.Substring(open + 2, close - open - 2).Trim();
                pos = close + 2;
                if (tag.Length > 1 && (tag[0] == '#' || tag[0] == '^') && tag.Substring(1).Trim() == name)
                    depth++;
                else if (tag.Length > 1 && tag[0] == '/' && tag.Substring(1).Trim() == name && --depth == 0)
                {
                    innerEnd = open;
                    after = pos;
                    return;
                }
            }
            throw new FormatException("Section " + name + " is not closed.");
        }

        /// <summary>The items a section runs for: none for a missing, false or empty value; each item of a list; else the value.</summary>
        private static List<object> Items(object value)
        {
            if (value == null || value is bool && !(bool)value)
                return new List<object>();
            var text = value as string;
            if (text != null)
                return text.Length == 0 || text == "false" ? new List<object>() : new List<object> { value };
            var element = value as XElement;
            if (element != null)
                return !element.HasElements && !element.HasAttributes && (element.Value.Length == 0 || element.Value == "false") ? new List<object>() : new List<object> { value };
            var list = value as IEnumerable;
            if (list != null && !(value is IDictionary))
                return list.Cast<object>().ToList();
            return new List<object> { value };
        }

        private static object Lookup(List<object> stack, string name)
        {
            if (name == ".")
                return stack[stack.Count - 1];
            var parts = name.Split('.');
            for (var i = stack.Count - 1; i >= 0; i--)
            {
                var value = Member(stack[i], parts[0]);
                if (value == null)
                    continue;
                for (var p = 1; p < parts.Length && value != null; p++)
                    value = Member(value, parts[p]);
                return value;
            }
            return null;
        }

        private static object Member(object target, string name)
        {
            if (target == null)
                return null;
            var element = target as XElement;
            if (element != null)
            {
                var attribute = element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
                if (attribute != null)
                    return attribute.Value;
                var children = element.Elements().Where(e => e.Name.LocalName == name).ToList();
                if (children.Count == 0)
                    return null;
                return children.Count == 1 ? (object)children[0] : children;
            }
            var dictionary = target as IDictionary;
            if (dictionary != null)
                return dictionary.Contains(name) ? dictionary[name] : null;
            var property = target.GetType().GetProperty(name);
            if (property != null)
                return property.GetValue(target, null);
            var field = target.GetType().GetField(name);
            return field != null ? field.GetValue(target) : null;
        }

        private static string Text(object value)
        {
            if (value == null)
                return string.Empty;
            var element = value as XElement;
            if (element != null)
                return element.Value;
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
