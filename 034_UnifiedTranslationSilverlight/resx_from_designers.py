#!/usr/bin/env python3
"""Writes the neutral .resx of each generated resource class from its designer file(s): one entry per GetString key,
valued with the English text of the designer's doc comment where it gives one, else the key itself.
Usage: python3 resx_from_designers.py <out.resx> <designer.cs>...   (partial classes: pass every piece)
       python3 resx_from_designers.py --keys <out.resx> <key>...     (value: the key without 'Zalrevel.Event.')"""
import html, re, sys
from xml.sax.saxutils import escape

PROP = re.compile(r'(?:///\s*<summary>(?P<doc>(?:(?!</summary>).)*?)///\s*</summary>\s*)?'
                  r'internal static string \w+\s*(?:\{\s*get\s*\{\s*return|=>)\s*ResourceManager\.GetString\('
                  r'"(?P<key>(?:[^"\\]|\\.)*)"', re.S)
SIMILAR = re.compile(r'^\s*///\s*.*?(?:similar to|ligner|podobny do) ', re.S)


def unliteral(s):
    return re.sub(r'\\(.)', lambda m: {'n': '\n', 'r': '\r', 't': '\t'}.get(m.group(1), m.group(1)), s)


def comment_text(doc):
    if not doc or not SIMILAR.search(doc):
        return None
    lines = [re.sub(r'^\s*///', '', l) for l in SIMILAR.sub('', doc, 1).strip().split('\n')]
    text = '\n'.join([lines[0]] + lines[1:]).rstrip()
    return html.unescape(text[:-1] if text.endswith('.') else text)


def write(out, entries):
    with open(out, 'w', encoding='utf-8', newline='\n') as f:
        f.write('<?xml version="1.0" encoding="utf-8"?>\n<root>\n'
                '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>\n'
                '  <resheader name="version"><value>2.0</value></resheader>\n'
                '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, '
                'Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n'
                '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, '
                'Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n')
        for key, value in entries.items():
            f.write('  <data name="%s" xml:space="preserve"><value>%s</value></data>\n'
                    % (escape(key, {'"': '&quot;'}), escape(value)))
        f.write('</root>\n')


if __name__ == '__main__':
    if sys.argv[1] == '--keys':
        write(sys.argv[2], {k: k[len('Zalrevel.Event.'):] if k.startswith('Zalrevel.Event.') else k for k in sys.argv[3:]})
        sys.exit()
    entries = {}
    for path in sys.argv[2:]:
        for m in PROP.finditer(open(path, encoding='utf-8', errors='replace').read().replace('\r\n', '\n')):
            key = unliteral(m.group('key'))
            text = comment_text(m.group('doc'))
            entries[key] = text if text is not None else key
    write(sys.argv[1], entries)
