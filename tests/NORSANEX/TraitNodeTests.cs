/*
 * Links Node objects through the parent and child methods that NORSANEX.Traits provides for
 * ITraitNode, since Node itself defines none of them.
 */
using NORSANEX.Traits;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    /// <summary>
    /// The parent and child links that the sidebar items take from TraitNode.
    /// </summary>
    public class TraitNodeTests
    {
        class Node : ITraitNode
        {
            protected TraitNode.NodeTraitBag _TraitNode_NodeTraitBag { get; set; }
            public object GetTraitProxy() { return null; }
        }

        /// <summary>
        /// Visits each child once and counts it, returning true from every callback.
        /// </summary>
        static int ChildCount(Node node)
        {
            int count = 0;
            node.ForeachChildNode((i, child) => { count++; return true; });
            return count;
        }

        [Fact]
        public void ChildMovesToAnotherParentAndIsRemovedFromIt()
        {
            Node first = new Node(), second = new Node(), child = new Node();
            first.AddChildNode(child);

            // Setting a new parent is expected to take the child out of its old parent's children
            // as well.
            child.SetNodeParent(second);
            Assert.Same(second, child.GetNodeParent());
            Assert.Equal(0, ChildCount(first));
            Assert.Same(child, second.ChildNodeAt(0));

            // Removing the child is expected to clear its parent link too.
            second.RemoveChildNode(child);
            Assert.Null(child.GetNodeParent());
            Assert.Equal(0, ChildCount(second));
        }
    }
}
