// The page model of the stand-in browser engine (see WebBrowser.cs): a small tag parser that
// keeps every element of the page in document order with its place in the page's source, so
// that InnerHTML is the page's own text between the tags. Only what the program reads is
// there: the document's Url and GetElementsByTagName, an element's GetElementsByTagName,
// InnerHTML and GetAttribute. Every other member throws NotSupportedException.
using System;
using System.Collections;
using System.Net;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    class Document : Node, IDocument
    {
        static readonly string[] voidTags = { "br", "img", "input", "meta", "link", "hr" };

        readonly string url;
        readonly ArrayList all = new ArrayList(); // every element, in document order

        public Document(string url, string html)
        {
            this.url = url;
            Stack open = new Stack();
            int pos = 0;
            // Unlike a browser's HTML parser, this loop applies no implied end tags. An unclosed
            // td, tr, p or li stays open until an end tag of it or of an ancestor pops it, or
            // until the page ends, so its InnerHTML and descendant range run that far. Every <
            // that has a > after it is read as a tag, including text inside script or style.
            while ((pos = html.IndexOf('<', pos)) >= 0) {
                int end = html.IndexOf('>', pos);
                if (end < 0)
                    break;
                string tag = html.Substring(pos + 1, end - pos - 1);
                if (tag.StartsWith("/")) {
                    string name = tag.Substring(1).Trim();
                    foreach (Element e in open) {
                        if (e.Is(name)) {
                            Element closed;
                            do {
                                closed = (Element)open.Pop();
                                closed.Close(pos, all.Count);
                            } while (closed != e);
                            break;
                        }
                    }
                } else if (!tag.StartsWith("!") && !tag.StartsWith("?")) {
                    Element e = new Element(html, tag, end + 1, all);
                    if (tag.EndsWith("/") || Array.IndexOf(voidTags, e.TagName.ToLowerInvariant()) >= 0)
                        e.Close(end + 1, all.Count);
                    else
                        open.Push(e);
                }
                pos = end + 1;
            }
            while (open.Count > 0)
                ((Element)open.Pop()).Close(html.Length, all.Count);
        }

        public string Url => url;

        public IElementCollection GetElementsByTagName(string name) => ElementCollection.Of(all, 0, all.Count, name);

        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public IElement GetElementById(string id) => throw new NotSupportedException();
        public string InvokeScript(string script) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElement Body => throw new NotSupportedException();
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public IElement DocumentElement => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Forms => throw new NotSupportedException();
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string Title { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
        public event EventHandler LoadStopped { add => throw new NotSupportedException(); remove { } }
    }

    class Element : Node, IElement
    {
        static readonly Regex namePattern = new Regex(@"^\s*([^\s/>]+)");
        static readonly Regex attributePattern = new Regex(@"([^\s=/]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+)))?");

        readonly string source;
        readonly ArrayList all;
        readonly int index;
        readonly int innerStart;
        readonly string tagName;
        readonly Hashtable attributes = new Hashtable(StringComparer.OrdinalIgnoreCase);
        int innerEnd;
        int next; // the index in all after this element's last descendant

        public Element(string source, string tag, int innerStart, ArrayList all)
        {
            this.source = source;
            this.all = all;
            this.innerStart = innerStart;
            tagName = namePattern.Match(tag).Groups[1].Value;
            Match m = attributePattern.Match(tag, tagName.Length + tag.IndexOf(tagName));
            for (; m.Success; m = m.NextMatch())
                attributes[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value + m.Groups[3].Value + m.Groups[4].Value);
            index = all.Add(this);
        }

        public bool Is(string name) => string.Equals(tagName, name, StringComparison.OrdinalIgnoreCase);

        public void Close(int innerEnd, int next)
        {
            this.innerEnd = innerEnd;
            this.next = next;
        }

        public string TagName => tagName.ToUpperInvariant();
        public string InnerHTML { get => source.Substring(innerStart, innerEnd - innerStart); set => throw new NotSupportedException(); }
        public string GetAttribute(string name) => (string)attributes[name] ?? "";
        public IElementCollection GetElementsByTagName(string name) => ElementCollection.Of(all, index + 1, next, name);

        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public bool HasAttribute(string name) => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public void SetAttribute(string name, string value) => throw new NotSupportedException();
        public IElementCollection All => throw new NotSupportedException();
        public IElementCollection Children => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public System.IO.Stream ContentStream => throw new NotSupportedException();
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string InnerText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public string OuterHTML { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string OuterText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollWidth => throw new NotSupportedException();
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }

    class ElementCollection : ArrayList, IElementCollection
    {
        // The elements of all[from..to) with the given tag name, in document order.
        public static ElementCollection Of(ArrayList all, int from, int to, string name)
        {
            ElementCollection found = new ElementCollection();
            for (int i = from; i < to; i++) {
                if (((Element)all[i]).Is(name))
                    found.Add(all[i]);
            }
            return found;
        }

        public new IElement this[int index] { get => (IElement)base[index]; set => throw new NotSupportedException(); }
        INode INodeList.this[int index] { get => this[index]; set => throw new NotSupportedException(); }
    }

    abstract class Node : INode
    {
        public INode AppendChild(INode child) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public IDocument Owner => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public event NodeEventHandler Click { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler DoubleClick { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler KeyDown { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler KeyPress { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler KeyUp { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseDown { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseEnter { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseLeave { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseMove { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseOver { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseUp { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler OnBlur { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler OnFocus { add => throw new NotSupportedException(); remove { } }
    }
}
