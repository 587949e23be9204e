// Part of the stand-in browser engine: the fetched page, both document and its one element, whose
// OuterHTML is the text that was fetched. Every other member does nothing.
using System;
using System.IO;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class Page : IDocument, IElement
    {
        public Page(string url, string text)
        {
            Url = url;
            OuterHTML = text;
        }

        public string Url { get; }
        public string OuterHTML { get; set; }
        public IElement DocumentElement => this;

        public IElement Active => null;
        public string ActiveLinkColor { get; set; }
        public IElementCollection Anchors => null;
        public IElementCollection Applets => null;
        public string Background { get; set; }
        public string BackColor { get; set; }
        public IElement Body => null;
        public string Charset { get; set; }
        public string Cookie { get; set; }
        public IDocumentType DocType => null;
        public string Domain => null;
        public string ForeColor { get; set; }
        public IElementCollection Forms => null;
        public IElementCollection Images => null;
        public IDOMImplementation Implementation => null;
        public string LinkColor { get; set; }
        public IElementCollection Links => null;
        public IStylesheetList Stylesheets => null;
        public string Title { get; set; }
        public string VisitedLinkColor { get; set; }
        public IWindow Window => null;
        public IAttribute CreateAttribute(string name) => null;
        public IElement CreateElement(string tagName) => null;
        public IElement GetElementById(string id) => null;
        public IElement GetElement(int x, int y) => null;
        public IElementCollection GetElementsByTagName(string name) => null;
        public void Write(string text) { }
        public string InvokeScript(string script) => null;
        public event EventHandler LoadStopped;

        public IElementCollection All => null;
        public IElementCollection Children => null;
        public int ClientWidth => 0;
        public int ClientHeight => 0;
        public int ScrollHeight => 0;
        public int ScrollWidth => 0;
        public int ScrollLeft { get; set; }
        public int ScrollTop { get; set; }
        public int OffsetHeight => 0;
        public int OffsetWidth => 0;
        public int OffsetLeft => 0;
        public int OffsetTop => 0;
        public IElement OffsetParent => null;
        public string InnerText { get; set; }
        public string InnerHTML { get; set; }
        public string OuterText { get; set; }
        public string Style { get; set; }
        public int TabIndex { get; set; }
        public string TagName => null;
        public bool Disabled { get; set; }
        public Stream ContentStream => null;
        public IElement AppendChild(IElement child) => null;
        public void Blur() { }
        public void Focus() { }
        public bool HasAttribute(string name) => false;
        public string GetAttribute(string name) => null;
        public void ScrollIntoView(bool alignWithTop) { }
        public void SetAttribute(string name, string value) { }

        public IAttributeCollection Attributes => null;
        public INodeList ChildNodes => null;
        public INode FirstChild => null;
        public INode LastChild => null;
        public string LocalName => null;
        public INode Next => null;
        public IDocument Owner => this;
        public INode Parent => null;
        public INode Previous => null;
        /// <summary>
        /// The page is its own document element but always reports NodeType.Document, whereas in a
        /// browser DOM the document element is an element node.
        /// </summary>
        public NodeType Type => NodeType.Document;
        public string Value { get; set; }
        public IntPtr AccessibleObject => IntPtr.Zero;
        public INode InsertBefore(INode child, INode refChild) => null;
        public INode ReplaceChild(INode child, INode oldChild) => null;
        public INode RemoveChild(INode child) => null;
        public INode AppendChild(INode child) => null;
        public void FireEvent(string name) { }
        public void AttachEventHandler(string name, EventHandler handler) { }
        public void DetachEventHandler(string name, EventHandler handler) { }
        public void AttachEventHandler(string name, Delegate handler) { }
        public void DetachEventHandler(string name, Delegate handler) { }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
    }
}
