/*
 * Provides an abstract toolbar control whose subclasses supply the Button, while this base
 * declares bindable Image, Title, Command, CommandParameter, Bordered and Click properties. Apart
 * from Click, these properties only store values for the subclass or its markup to read. Setting
 * Click also wires the handler into the subclass's Button at that moment.
 */
namespace NORSANEX.UICustom {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;

	public abstract class ToolbarItem : UserControl {
		#region Public Members - Methods

		#region Abstract Methods

		/// <summary>
		/// Must already return the button when Click is set, because the Click callback attaches to
		/// it right then.
		/// </summary>
		public abstract Button Button { get; }

		#endregion

		#endregion

		#region Public Members - Properties

		#region Dependency Properties Definitions
		public static DependencyProperty ImageProperty = DependencyProperty.Register(
			name: "Image",
			propertyType: typeof(ImageSource),
			ownerType: typeof(ToolbarItem),
			typeMetadata: new PropertyMetadata(
				defaultValue: null
			)
		);

		/// <summary>
		/// Title defaults to an empty string rather than null.
		/// </summary>
		public static DependencyProperty TitleProperty = DependencyProperty.Register(
			name: "Title",
			propertyType: typeof(string),
			ownerType: typeof(ToolbarItem),
			typeMetadata: new PropertyMetadata(
				defaultValue: string.Empty
			)
		);

		public static DependencyProperty CommandProperty = DependencyProperty.Register(
			name: "Command",
			propertyType: typeof(RoutedCommand),
			ownerType: typeof(ToolbarItem),
			typeMetadata: new PropertyMetadata(
				defaultValue: null
			)
		);

		public static DependencyProperty CommandParameterProperty = DependencyProperty.Register(
			name: "CommandParameter",
			propertyType: typeof(object),
			ownerType: typeof(ToolbarItem),
			typeMetadata: new PropertyMetadata(
				defaultValue: null
			)
		);

		/// <summary>
		/// Bordered defaults to true.
		/// </summary>
		public static DependencyProperty BorderedProperty = DependencyProperty.Register(
			name: "Bordered",
			propertyType: typeof(bool),
			ownerType: typeof(ToolbarItem),
			typeMetadata: new PropertyMetadata(
				defaultValue: true
			)
		);

		public static DependencyProperty ClickProperty = DependencyProperty.Register(
			name: "Click",
			propertyType: typeof(RoutedEventHandler),
			ownerType: typeof(ToolbarItem),
			typeMetadata: new PropertyMetadata(
				defaultValue: null,
				propertyChangedCallback: (o, e) => {
					// Only the new handler is added to Button.Click; a previous handler is not
					// removed, and setting null detaches nothing. If Button is null at that
					// moment, the handler is never attached later.
					ToolbarItem tbItem = o as ToolbarItem;
					if (tbItem == null || tbItem.Button == null) return;
					if (e.NewValue != null) {
						tbItem.Button.Click += e.NewValue as RoutedEventHandler;
					}
				}
			)
		);
		#endregion

		public ImageSource Image {
			get { return (ImageSource)GetValue(ImageProperty); }
			set { SetValue(ImageProperty, value); }
		}

		public string Title {
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		public RoutedCommand Command {
			get { return (RoutedCommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		public object CommandParameter {
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		public bool Bordered {
			get { return (bool)GetValue(BorderedProperty); }
			set { SetValue(BorderedProperty, value); }
		}

		public RoutedEventHandler Click {
			get { return (RoutedEventHandler)GetValue(ClickProperty); }
			set { SetValue(ClickProperty, value); }
		}

		#endregion
	}
}
