/*
 * Extends the WPF ListView with trait-driven mouse and editing behavior, a type-to-select listener
 * and helpers that select a contiguous run of items. The drag, double-click, edit and
 * rectangle-selection properties hold no value here: each getter and setter passes this control to
 * the matching static TraitListBoxMouseEvents method. SelectItemsFromTo turns two items into
 * indices and hands them to SelectItemsInRange, which clears and rebuilds the selection.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using NORSANEX.Traits;
using NORSANEX.Helpers;
using NORSANEX.CSharp.Windows.Controls;

namespace NORSANEX.CSharp.Windows.Controls
{
	public class ListView : System.Windows.Controls.ListView, ITraitListBoxMouseEvents
	{
		private TraitProxy<ListView> _TraitProxy;
		
		public ListView() 
		{
			// The proxy wraps this instance, is made once per control, and is what GetTraitProxy
			// hands out, typed as object.
			_TraitProxy = new TraitProxy<ListView>(this);
		}
		
		public object GetTraitProxy()
		{
			return _TraitProxy;
		}
	
		protected TraitListBoxMouseEvents.ListBoxMouseEventsTraitBag _TraitListBoxMouseEventsTraitBag { get; set; }
		public Action<System.Windows.Controls.ListBox> StartDragAction
		{
			get { return TraitListBoxMouseEvents.GetStartDragAction<ListView>(this); }
			set { TraitListBoxMouseEvents.SetStartDragAction<ListView>(this, value); }
		}
		public Action<System.Windows.Controls.ListBox, System.Windows.Controls.ListBoxItem> DoubleClickAction
		{
			get { return TraitListBoxMouseEvents.GetDoubleClickAction<ListView>(this); }
			set { TraitListBoxMouseEvents.SetDoubleClickAction<ListView>(this, value); }
		}
		public Func<ItemEditingContext<System.Windows.Controls.ListBox, System.Windows.Controls.ListBoxItem>, bool> CanEditAction
			{
				get { return TraitListBoxMouseEvents.GetCanEditAction<ListView>(this); }
				set { TraitListBoxMouseEvents.SetCanEditAction<ListView>(this, value); }
			}
		public Func<ItemEditingContext<System.Windows.Controls.ListBox, System.Windows.Controls.ListBoxItem>, System.Windows.Controls.TextBox> StartEditingAction
		{
			get { return TraitListBoxMouseEvents.GetStartEditingAction<ListView>(this); }
			set { TraitListBoxMouseEvents.SetStartEditingAction<ListView>(this, value); }
		}
		public Action<ItemEditingContext<System.Windows.Controls.ListBox, System.Windows.Controls.ListBoxItem>> EndEditingAction
		{
			get { return TraitListBoxMouseEvents.GetEndEditingAction<ListView>(this); }
			set { TraitListBoxMouseEvents.SetEndEditingAction<ListView>(this, value); }
		}
		public bool AllowsRectangleSelection
			{
				get { return TraitListBoxMouseEvents.GetAllowsRectangleSelection<ListView>(this); }
			set { TraitListBoxMouseEvents.SetAllowsRectangleSelection<ListView>(this, value); }
			}
			
			public ListBoxTypeSelectListener TypeSelectListener { get; private set; }
			
			/// <summary>
			/// Each call builds a new listener for this list and replaces the previous one, so only
			/// the most recent value getter is in effect.
			/// </summary>
			public void SetTypeSelectItemValueGetter<T>(Func<T, string[]> valueGetter) where T : class
			{
				TypeSelectListener = new ListBoxTypeSelectListener<T>(this, 600.0)
				{
					ItemValueGetter = valueGetter
				};
			}
			
			public bool SelectionIsChanging { get; set; }
			
			/// <summary>
			/// IndexOf finds the first occurrence, so with duplicate items the earliest copy marks
			/// each end. If either item is missing, a warning is logged and the method returns
			/// before SelectItemsInRange runs, so the current selection is kept.
			/// </summary>
			public void SelectItemsFromTo<T>(T startItem, T endItem)
			{
				int startIndex = Items.IndexOf(startItem);
				int endIndex = Items.IndexOf(endItem);
				
				if (startIndex < 0)
				{
					NORSANEX.Debugging.Obbevik.Warning("The list does not contain the 'startItem': " + startItem);
					return;
				}
				if (endIndex < 0)
				{
					NORSANEX.Debugging.Obbevik.Warning("The list does not contain the 'endItem': " + endItem);
					return;
				}
				
				SelectItemsInRange(startIndex, endIndex);
			}
			
			/// <summary>
			/// Any existing selection is cleared first, so even invalid indices leave nothing
			/// selected. Equal indices select that single item.
			/// </summary>
			public void SelectItemsInRange(int startIndex, int endIndex)
			{
				int count = Items.Count;
				
				UnselectAll();
				
				// With an empty list count is 0, so every index fails this test and the warning
				// reports the range as (0--1).
				if (startIndex < 0 || startIndex >= count || endIndex < 0 || endIndex >= count)
				{
					NORSANEX.Debugging.Obbevik.Warning("startIndex and endIndex must both be in the range of the items in the list: (0-" + (count - 1) + ")");
					return;
				}
				
				if (startIndex == endIndex)
				{
					SelectedItems.Add(Items[endIndex]);
					return;
				}
				
				
				if (startIndex < endIndex)
				{
					// SelectionIsChanging is true for every add but the last: for start 2 and end
					// 5, items 2, 3 and 4 are added with the flag set, then item 5 after it is
					// cleared.
					SelectionIsChanging = true;
					
					for (int i = startIndex; i < endIndex; i++)
					{
						SelectedItems.Add(Items[i]);
					}
					
					SelectionIsChanging = false;
					
					SelectedItems.Add(Items[endIndex]);
				}
				else
				{
					// Walks downward so the adds follow the direction of the range: start 5 and
					// end 2 add 5, 4 and 3 with the flag set, then 2 after it is cleared.
					SelectionIsChanging = true;
					
					for (int i = startIndex; i > endIndex; i--)
					{
						SelectedItems.Add(Items[i]);
					}
					
					SelectionIsChanging = false;
					
					SelectedItems.Add(Items[endIndex]);
				}
			}//end method SelectItemsInRange...
		 
		}//end class ListView...
	}//end namespace NORSANEX.CSharp.Windows.Controls...
