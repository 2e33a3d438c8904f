using System.Windows;

using DiskAid.CustomWindow;

namespace DiskAid.Preferences
{
	/// <summary>
	/// Class PreferencesWindowContainer
	/// </summary>
	public class PreferencesWindowContainer : GenericCustomWindowContainer< PreferencesWindow >
	{
		public PreferencesWindowContainer( )
		{
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

			this.AllowResize = false;
			
			// Subscribed before InitializeComponent. The handler detaches itself, so it runs only
			// for the first Loaded event.
			this.Loaded += this._OnLoaded;

			this.InitializeComponent( );
		}

		/// <summary>
		/// Handles the Loaded event of the _OnLoaded control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
		private void _OnLoaded( object sender, RoutedEventArgs e )
		{
			this.Loaded -= this._OnLoaded;
		}
	}
}
