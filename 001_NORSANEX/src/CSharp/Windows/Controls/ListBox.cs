/*
 * A WPF ListBox whose mouse behaviour comes from the TraitListBoxMouseEvents trait. The
 * constructor builds a TraitProxy over the control, and GetTraitProxy hands it out. The drag,
 * double-click, editing and rectangle-selection properties have no backing fields. They read and
 * write through the trait's static getters and setters, passing this control. Typing to select an
 * item is set up separately by SetTypeSelectItemValueGetter, which builds a listener over this
 * list box.
 */
using System;
using System.Windows;


using NORSANEX.Traits;
using NORSANEX.Helpers;

// ---
using Control	= System.Windows.Controls.ListBox;
using ListBoxItem	= System.Windows.Controls.ListBoxItem;
using TextBox	= System.Windows.Controls.TextBox;

namespace NORSANEX.CSharp.Windows.Controls
{
	public class ListBox : System.Windows.Controls.ListBox, ITraitListBoxMouseEvents
	{
		#region - Trait Proxy //
		private TraitProxy<ListBox> _TraitProxy;
		/// <summary>
		/// The proxy is created here and never reassigned, so GetTraitProxy does not return null
		/// after construction.
		/// </summary>
		public ListBox()
		{
			_TraitProxy = new TraitProxy<ListBox>(this);
		}
		public object GetTraitProxy()
		{
			return (_TraitProxy);
		}
		#endregion

		#region - Trait Accessor //
		protected TraitListBoxMouseEvents.ListBoxMouseEventsTraitBag _TraitListBoxMouseEventsTraitBag { get; set;}

		#region - StartDragAction //
		/// <summary>
		/// Like the accessors below, this passes this control to the trait's static get and set
		/// methods instead of storing the value itself.
		/// </summary>
		public Action<System.Windows.Controls.ListBox> StartDragAction
		{
			get { return (TraitListBoxMouseEvents.GetStartDragAction(this));}
			set { TraitListBoxMouseEvents.SetStartDragAction(this, value); }
		}
		#endregion

		#region - DoubleClickAction //
		public Action<System.Windows.Controls.ListBox, ListBoxItem> DoubleClickAction
		{
			get { return (TraitListBoxMouseEvents.GetDoubleClickAction(this));}
			set { TraitListBoxMouseEvents.SetDoubleClickAction(this, value); }
		}
		#endregion

		#region - CanEditAction //
		public Func<ItemEditingContext<System.Windows.Controls.ListBox, ListBoxItem>, bool> CanEditAction
		{
			get { return (TraitListBoxMouseEvents.GetCanEditAction(this));}
			set { TraitListBoxMouseEvents.SetCanEditAction(this, value); }
		}
		#endregion

		#region - StartEditingAction //
		public Func<ItemEditingContext<System.Windows.Controls.ListBox, ListBoxItem>, TextBox> StartEditingAction
		{
			get { return (TraitListBoxMouseEvents.GetStartEditingAction(this));}
			set { TraitListBoxMouseEvents.SetStartEditingAction(this, value); }
		}
		#endregion

		#region - EndEditingAction //
		public Action<ItemEditingContext<System.Windows.Controls.ListBox, ListBoxItem>> EndEditingAction
		{
			get { return (TraitListBoxMouseEvents.GetEndEditingAction(this));}
			set { TraitListBoxMouseEvents.SetEndEditingAction(this, value); }
		}
		#endregion

		#region - AllowsRectangleSelection //
		public bool AllowsRectangleSelection
		{
			get { return (TraitListBoxMouseEvents.GetAllowsRectangleSelection(this));}
			set { TraitListBoxMouseEvents.SetAllowsRectangleSelection(this, value); }
		}
		#endregion
		#endregion


		#region - Type Select //
		/// <summary>
		/// Stays null until SetTypeSelectItemValueGetter runs, because the setter is private and is
		/// called only there.
		/// </summary>
		public Helpers.ListBoxTypeSelectListener TypeSelectListener { get; private set; }
		/// <summary>
		/// Each call replaces any earlier listener with a new ListBoxTypeSelectListener&lt;T&gt;,
		/// built with this list box and 600. The listener gets valueGetter, which maps an item of
		/// type T to an array of strings.
		/// </summary>
		public void SetTypeSelectItemValueGetter<T>(Func<T, string[]> valueGetter) where T : class
		{
			TypeSelectListener = new Helpers.ListBoxTypeSelectListener<T>(this, 600)
				{
					ItemValueGetter = valueGetter
				};
		}
		#endregion
	}
}
