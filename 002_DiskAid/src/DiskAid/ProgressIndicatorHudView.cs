/*
 * Code-behind for a progress overlay page showing a message, a progress bar and a stop button.
 * HudTextMessage and BezelIsStopped are dependency properties for the XAML bindings,
 * ProgressFatcor sizes the bar fill from the bar's current width, and the stop button hands the
 * view to DismissDelegate so its owner decides how to close it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using NORSANEX.Debugging;

namespace DiskAid
{
	/// <summary>
	/// Interaction logic for ProgressIndicatorHudView.xaml
	/// </summary>
	public partial class ProgressIndicatorHudView : Page
	{
		#region Public properties

		public static readonly DependencyProperty HudTextMessageProperty = DependencyProperty.Register( "HudTextMessage", typeof( string ), typeof( ProgressIndicatorHudView ),
			new PropertyMetadata( "No Message set" ) );

		public static readonly DependencyProperty BezelIsStoppedProperty = DependencyProperty.Register( "BezelIsStopped", typeof( bool ), typeof( ProgressIndicatorHudView ),
			new PropertyMetadata( true ) );
		
		public string HudTextMessage
		{
			get
			{
				return (string) GetValue( HudTextMessageProperty );
			}
			set
			{
				this.SetValue( HudTextMessageProperty, value );
			}
		}

		public bool BezelIsStopped
		{
			get
			{
				return (bool) GetValue( BezelIsStoppedProperty );
			}
			set
			{
				this.SetValue( BezelIsStoppedProperty, value );
			}
		}

		private double _ProgressFatcor;

		public double ProgressFatcor
		{
			get
			{
				return this._ProgressFatcor;
			}
			set
			{
				// Values outside 0 to 1 are logged and stored as 0.
				if( value < 0 || value > 1 )
				{
					Obbevik.Error( "ProgressFatcor must be a value between 0 and 1 !\nValue: " + value + "\nIt has been automatically set to 0 (it won't show up)" );
					this._ProgressFatcor = 0;
				}
				else
				{
					this._ProgressFatcor = value;
				}

				// Below 0.1 the bar is hidden and its fill width is left as it was.
				if( value < 0.1 )
				{
					this._ProgressBar.Visibility = Visibility.Hidden;

					return;
				}
				else
				{
					this._ProgressBar.Visibility = Visibility.Visible;
				}
				
				// Fill width is the bar's laid-out width times the factor. Example: ActualWidth
				// 200 and factor 0.5 give 100; before layout ActualWidth is 0, so the fill stays
				// 0.
				this._ProgressBarFillBorder.Width = this._ProgressBar.ActualWidth * this._ProgressFatcor;
			}
		}

		public Action<ProgressIndicatorHudView> DismissDelegate
		{
			get;
			set;
		}

		#endregion Public properties

		public ProgressIndicatorHudView( ) : base( )
		{
			this.InitializeComponent( );
		}

		private void ButtonStop_OnClick( object sender, RoutedEventArgs e )
		{
			// With no delegate assigned, the stop button does nothing.
			if( DismissDelegate != null )
			{
				DismissDelegate.Invoke( this );
			}
		}
	}
}
