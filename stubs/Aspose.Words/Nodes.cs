// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Words
{
    /// <summary>A part of a document: a paragraph, a run, an image, a table, a row or a cell.</summary>
    public abstract class Node
    {
        internal Node(Document doc)
        {
            Doc = doc;
        }

        internal Document Doc { get; }

        /// <summary>The node that holds this one (a Section holds its Body), or null.</summary>
        internal Node ParentNode { get; set; }

        internal void Remove()
        {
            (ParentNode as CompositeNode)?.Children.Remove(this);
            ParentNode = null;
        }

        /// <summary>A deep copy that belongs to no parent.</summary>
        internal abstract Node CloneNode();
    }

    /// <summary>A node that holds other nodes.</summary>
    public abstract class CompositeNode : Node
    {
        internal readonly List<Node> Children = new List<Node>();

        internal CompositeNode(Document doc) : base(doc)
        {
            ChildNodes = new NodeCollection(this);
        }

        public NodeCollection ChildNodes { get; }

        internal abstract bool CanHold(Node node);

        internal IEnumerable<T> ChildrenOf<T>() where T : Node
        {
            return Children.OfType<T>();
        }

        /// <summary>Adds the node at the end, taking it away from the parent it had.</summary>
        internal void Append(Node node)
        {
            Insert(Children.Count, node);
        }

        internal void Insert(int index, Node node)
        {
            if (node == null)
            {
                throw new ArgumentNullException(nameof(node));
            }
            if (!CanHold(node))
            {
                throw new ArgumentException($"A {GetType().Name} cannot hold a {node.GetType().Name}.");
            }
            if (node.ParentNode == this && Children.IndexOf(node) < index)
            {
                index--;
            }
            node.Remove();
            Children.Insert(index, node);
            node.ParentNode = this;
        }

        internal T CopyChildrenInto<T>(T copy) where T : CompositeNode
        {
            foreach (Node child in Children)
            {
                copy.Append(child.CloneNode());
            }
            return copy;
        }
    }

    /// <summary>The children of a composite node.</summary>
    public class NodeCollection
    {
        private readonly CompositeNode _owner;

        internal NodeCollection(CompositeNode owner)
        {
            _owner = owner;
        }

        /// <summary>Adds the node at the end; a node that already has a parent is moved.</summary>
        public void Add(Node node)
        {
            _owner.Append(node);
        }
    }
}
