/*
 * Base for toolbar controls whose look is driven by dependency properties. Any change to Label,
 * ImageNamed, ImageWidth, ImageHeight or Command, and the Loaded event, call UpdateAppearance,
 * which rebuilds the button's content from scratch. Subclasses supply Button and may override
 * UpdateAppearance, as ToolbarViewButton does to hand Command to its button after the base builds
 * the content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DiskAid.Datasets.BaseClasses.ToolbarView
{
	/// <summary>
	///	Base of the elements of a ToolbarViewController: a button showing an image
	///	named in the app's resources above a label, which runs a main window command.
	/// </summary>
	public abstract class ToolbarViewElement : UserControl
	{
		/// <summary>
		/// Defaults: an empty label, no image name and a 32 by 32 image; each property shares the
		/// same change callback.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(ToolbarViewElement), new PropertyMetadata("", _AppearanceChanged));
		public static readonly DependencyProperty ImageNamedProperty = DependencyProperty.Register("ImageNamed", typeof(string), typeof(ToolbarViewElement), new PropertyMetadata(null, _AppearanceChanged));
		public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(ToolbarViewElement), new PropertyMetadata(32.0, _AppearanceChanged));
		public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(ToolbarViewElement), new PropertyMetadata(32.0, _AppearanceChanged));
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ToolbarViewElement), new PropertyMetadata(null, _AppearanceChanged));

		public string Label
		{
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}

		public string ImageNamed
		{
			get { return (string)GetValue(ImageNamedProperty); }
			set { SetValue(ImageNamedProperty, value); }
		}

		public double ImageWidth
		{
			get { return (double)GetValue(ImageWidthProperty); }
			set { SetValue(ImageWidthProperty, value); }
		}

		public double ImageHeight
		{
			get { return (double)GetValue(ImageHeightProperty); }
			set { SetValue(ImageHeightProperty, value); }
		}

		/// <summary>
		/// The command the button runs; the menu button's button opens its menu instead.
		/// </summary>
		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		/// <summary>
		/// The button showing the image and the label.
		/// </summary>
		public abstract Button Button { get; }

		protected ToolbarViewElement()
		{
			// Property changes made before loading already update the button; this pass covers
			// elements whose defaults were never changed.
			Loaded += (sender, e) => UpdateAppearance();
		}

		/// <summary>
		/// Registered for this type only, so the target is always a ToolbarViewElement.
		/// </summary>
		private static void _AppearanceChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
		{
			(target as ToolbarViewElement).UpdateAppearance();
		}

		/// <summary>
		/// A null Button leaves the element as it is; a later change or the Loaded event tries
		/// again.
		/// </summary>
		protected virtual void UpdateAppearance()
		{
			var button = Button;
			if (button == null)
				return;

			var content = new StackPanel();
			// With no ImageNamed the image has no source but still takes ImageWidth by
			// ImageHeight.
			content.Children.Add(new Image { Source = ImageNamed == null ? null : Externals.Helpers.Image.ImageNamed(ImageNamed), Width = ImageWidth, Height = ImageHeight });
			content.Children.Add(new TextBlock { Text = Label, HorizontalAlignment = HorizontalAlignment.Center });
			button.Content = content;
			button.ToolTip = Label;
		}
	}
}
