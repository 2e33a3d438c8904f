/*
 * Keeps a back/forward navigation history of storage nodes, with the root node kept at index 0
 * once it is set. Setting RootNode wipes the history and restarts it at that root. Add drops any
 * entries after the selected index before it appends, much like browser history. Remove strips a
 * node and every entry for which node.IsParentOf returns true, then merges adjacent duplicates and
 * selects the last entry. Previous and Next move the selection through the clamping SelectedIndex
 * setter and return Current, so reading them changes state.
 */
using System;
using System.Collections.Generic;
using NORSANEX.Debugging;
using System.Linq;

namespace DiskAid.Datasets.Storage
{
    public class StorageViewHistory
    {
        private Externals.Datasets.Storage.StorageItemNode _RootNode;
        /// <summary>
        /// When false, Add ignores new entries. The constructor sets it to true.
        /// </summary>
        public bool AllowsAddingEntry { get; set; }

        private List<Externals.Datasets.Storage.StorageItemNode> _Locations = new List<Externals.Datasets.Storage.StorageItemNode>();
        /// <summary>
        /// -1 means there is no root and the history is empty; otherwise this indexes _Locations.
        /// </summary>
        private int _CurrentIndex = -1;

        public StorageViewHistory()
        {
            AllowsAddingEntry = true;
        }

        public Externals.Datasets.Storage.StorageItemNode RootNode
        {
            get { return _RootNode; }
            // Resets all state first, so assigning null leaves an empty history with index -1, and
            // a non-null value becomes the only entry, at index 0.
            set
            {
                _Locations = new List<Externals.Datasets.Storage.StorageItemNode>();
                _RootNode = null;
                _CurrentIndex = -1;

                if (value == null) return;

                _Locations.Add(value);

                _RootNode = value;
                _CurrentIndex = 0;
            }
        }

        public void Add(Externals.Datasets.Storage.StorageItemNode node)
        {
            if (_RootNode == null)
            {
                Obbevik.Error("Cannot add entry. RootNode is not set...");
                return;
            }

            if (AllowsAddingEntry)
            {
                // Resize the list to the currently selected index
                if (_CurrentIndex < _Locations.Count - 1)
                {
                    // Discards the forward entries. With 5 entries and index 1, RemoveRange(2, 3)
                    // keeps entries 0 and 1, so the new node follows the selected one.
                    _Locations.RemoveRange(_CurrentIndex + 1,  _Locations.Count - _CurrentIndex - 1);
                }
                    
                // Only add if it is not the same as the last one
                if (node != _Locations[_Locations.Count - 1])
                {
                    // Use the root node if node is null
                    node = node ?? RootNode;

                    _Locations.Add(node);
                    // If the node equals the last entry, nothing is added and the index stays on
                    // that entry, which truncation made the selected one.
                    _CurrentIndex = _Locations.Count - 1;
                }
            }
        }

        public void Remove(Externals.Datasets.Storage.StorageItemNode node)
        {
            List<Externals.Datasets.Storage.StorageItemNode> toRemove = new List<Externals.Datasets.Storage.StorageItemNode>();

            // The root is refused here because the merge pass below rebuilds the list starting
            // from RootNode.
            if (node == RootNode)
            {
                Obbevik.Error("Cannot removethe root node. Use the property 'RootNode' to change the root node...");
                return;
            }

            if (_Locations.Contains(node) == false)
            {
                Obbevik.Warning("History does not contain the node named: '" + node.LocalizedName + "'");
                return;
            }

            // Matches are collected first and removed in a second loop, because changing
            // _Locations while enumerating it would throw.
            foreach (var locationNode in _Locations)
            {
                if (node.IsParentOf(locationNode))
                {
                    toRemove.Add(locationNode);
                }
            }

            foreach (var locationNode in toRemove)
            {
                if (_Locations.Contains(locationNode))
                {
                    _Locations.RemoveAll(n => n == locationNode);
                }
            }

            // RemoveAll drops every occurrence, since a node can appear several times in the
            // history.
            _Locations.RemoveAll(n => n == node);

            // Remove consequent items which are identical
            Externals.Datasets.Storage.StorageItemNode preceding = RootNode;
            List<Externals.Datasets.Storage.StorageItemNode> goodLocations = new List<Externals.Datasets.Storage.StorageItemNode>();
            goodLocations.Add(preceding);

            // Starts at 1 because RootNode already fills slot 0. Removing X from [R, A, X, A]
            // leaves [R, A, A], which this pass turns into [R, A].
            for(int i = 1; i < _Locations.Count; i++)
            {
                if (_Locations[i] != preceding)
                {
                    goodLocations.Add(_Locations[i]);
                }

                preceding = _Locations[i];
            }

            _Locations = goodLocations;

            // Ensure that the last one is taken!
            _CurrentIndex = _Locations.Count - 1;
        }

        /// <summary>
        /// Each node goes through Remove(node), so each gets the same root, missing-node and
        /// descendant handling.
        /// </summary>
        public void Remove(List<Externals.Datasets.Storage.StorageItemNode> itemsList)
        {
            foreach(Externals.Datasets.Storage.StorageItemNode node in itemsList)
            {
                Remove(node);
            }
        }

        public void Reset()
        {
            if (_RootNode == null) return;

            // Reassigning the root through the property clears the history back to that single
            // entry.
            Externals.Datasets.Storage.StorageItemNode root = _Locations[0];
            RootNode = root;
        }

        public int SelectedIndex
        {
            get { return _CurrentIndex; }
            set
            {
                if (_RootNode == null) return;

                // Clamps into range: with 3 entries, 5 becomes 2 and -1 becomes 0.
                _CurrentIndex = value < 0 ? 0 : value > _Locations.Count - 1 ? _Locations.Count - 1 : value;
            }
        }

        public int Count => (from l in _Locations select l).Count();

        public Externals.Datasets.Storage.StorageItemNode this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing.
                if (index <= -1 || index >= _Locations.Count) return null;
                return _Locations[index];
            }
        }

        public Externals.Datasets.Storage.StorageItemNode Current
        {
            get
            {
                if (_RootNode != null) return _Locations[_CurrentIndex];
                return null;
            }
        }

        public Externals.Datasets.Storage.StorageItemNode Previous
        {
            get
            {
                // Reading this steps back once; at index 0 the clamp keeps it at 0 and the root is
                // returned.
                SelectedIndex = SelectedIndex - 1;
                return Current;
            }
        }

        public Externals.Datasets.Storage.StorageItemNode Next
        {
            get
            {
                // At the last entry the clamp keeps the selection there, so the same node is
                // returned again.
                SelectedIndex = SelectedIndex + 1;
                return Current;
            }
        }


    }
}
