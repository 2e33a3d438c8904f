/*
 * Window that shows a screen described by a registration service response: the constructor copies
 * its title and URL into the window, and closing records the don't-show-again checkbox in the
 * settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using DiskAid.Registration;
using DiskAid.Base;

namespace DiskAid.Promo
{
	/// <summary>
	/// Interaction logic for PromoScreenWindow.xaml
	/// </summary>
	public partial class PromoScreenWindow : Window {
		#region Public properties

		public static DependencyProperty ScreenURLProperty = DependencyProperty.Register( "ScreenURL", typeof( string ), typeof( PromoScreenWindow ),
			new PropertyMetadata( String.Empty ) );

		public string ScreenURL {
			get {
				return (string) GetValue( ScreenURLProperty );
			}
			set {
				SetValue( ScreenURLProperty, value );
			}
		}

		#endregion Public properties
		
		private RegistrationService _Service;
		
		/// <summary>
		/// service must not be null, since its properties are read directly.
		/// </summary>
		public PromoScreenWindow( RegistrationService service ) : base( )
		{
			this.InitializeComponent( );

			this._Service = service;
			
			this.Title = service.ResponseMessageScreenTitle;
			
			this.ScreenURL = service.ResponseMessageScreenURL;
			
			// The checkbox is hidden for unregistered installs or when the response's force flag
			// is "1"; the value stored on close then reflects whatever state it started in.
			if( ToolKitConfig.Instance.AppRegistered == false || service.ResponseMessageScreenForce == "1" )
			{
				this._DontShowAgainCheckBox.Visibility = Visibility.Hidden;
			}
		}

		private void _ButtonClose_Click( object sender, RoutedEventArgs e ) {
			this.Close( );
		}

		private void _Window_Closed( object sender, EventArgs e )
		{
			// Stores true only when the box is checked; unchecked and indeterminate both store
			// false.
			DiskAid.Properties.Settings.Default.promoScreenDontShowAgain = ( this._DontShowAgainCheckBox.IsChecked == true );
		}
	}
}
