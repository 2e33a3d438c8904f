/*
 * Shows a hint that fades out and closes itself. Setting HintData shows its text at full opacity
 * and starts a delay timer using _Delay. When the timer fires, a one-second fade from 1 to 0 runs,
 * and when it completes CloseCallback is invoked. Hovering cancels the fade and stops the timer,
 * leaving restarts the timer, and a click closes the hint at once. The mouse handlers are attached
 * once, in an Initialized handler that unsubscribes itself.
 */
using System;
using System.Windows;
using NORSANEX;
using System.Windows.Input;
using NORSANEX.Events;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace DiskAid.UserInteraction {
public partial class UserInteractionHintView: Page {
	public Action CloseCallback;
	public static DependencyProperty HintTextProperty = DependencyProperty.Register("HintText", typeof(string), typeof(UserInteractionHintView), new PropertyMetadata(string.Empty));

	protected HintData _HintData;
	protected EventDelayer _Delayer;
	protected DoubleAnimation _FadeAnimation;
	protected int _Delay;

	public UserInteractionHintView() {
		_Delay = 10000;
		// Subscribed before InitializeComponent so the handler is already attached if
		// initialization completes during that call.
		this.Initialized += _OnInitialized;
		this.InitializeComponent();
	}

    protected void _OnInitialized(object sender, EventArgs e) {
		this.Initialized -= _OnInitialized;
		this.MouseDown += _OnMouseDown;
		this.MouseEnter += _OnMouseEnter;
		this.MouseLeave += _OnMouseLeave;
	}

	protected void _OnMouseDown(object sender, MouseButtonEventArgs e) {
		// With no hint shown, the mouse handlers do nothing.
		if (HintData == null) {
			return;
		}

		if (CloseCallback != null) {
			CloseCallback();
			// Clearing through the property also stops and drops any pending timer.
			HintData = null;
		}
	}
	protected void _OnMouseEnter(object sender, MouseEventArgs e) {
		if (HintData == null) {
			return;
		}
		
		// Removing previous animation
		if (_FadeAnimation != null) {
			_FadeAnimation.Completed -= _OnDoubleAnimationCompleted;
		}
		// Passing null removes the opacity animation, so hovering cancels a fade in progress and
		// restores the base opacity.
		this.BeginAnimation(OpacityProperty, null);

		// Stopping timer
		if (_Delayer != null) {
			_Delayer.Stop();
		}
	}
	protected void _OnMouseLeave(object sender, MouseEventArgs e) {
		if (HintData == null) {
			return;
		}

		// Restarting the fade after delay
		if (_Delayer != null) {
			// A delayer stopped by a hover is restarted. A new one is created only when none
			// exists, such as after the timer has already fired.
			_Delayer.Start();
		}
		else {
			_Delayer = new EventDelayer(this, _OnTimerEvent, _Delay);
			_Delayer.DelayEvent(null, null);
		}
	}

	protected void _OnTimerEvent(EventDelayer delayer) {
		// Cleared first so that a later mouse leave creates a fresh delayer.
		_Delayer = null;
	
		// Removing previous animation
		if (_FadeAnimation != null) {
			_FadeAnimation.Completed -= _OnDoubleAnimationCompleted;
		}
		_FadeAnimation = new DoubleAnimation();
		_FadeAnimation.From = 1.0;
		_FadeAnimation.To = 0.0;
		_FadeAnimation.Duration = new Duration(TimeSpan.FromSeconds(1.0));
		_FadeAnimation.Completed += _OnDoubleAnimationCompleted;
		this.BeginAnimation(OpacityProperty, _FadeAnimation);
	}
	protected void _OnDoubleAnimationCompleted(object sender, EventArgs e) {
		// Hiding hint
		_FadeAnimation.Completed -= _OnDoubleAnimationCompleted;
		_FadeAnimation = null;

		if (CloseCallback != null) {
			CloseCallback();
			// Sets the field directly, bypassing the property's timer handling.
			_HintData = null;
		}
	}

	public HintData HintData {
		get {
			return _HintData;
		}
		set {
			// Any pending timer is stopped and dropped first, so replacing or clearing the hint
			// cancels the previous countdown.
			if (_Delayer != null) {
				_Delayer.Stop();
			}
			_Delayer = null;
			
			_HintData = value;
			if (_HintData != null) {
				HintText = _HintData.text();

				// Makes the hint visible
				this.Opacity = 1.0;
				// Removes any running fade so that the local opacity of 1.0 takes effect.
				this.BeginAnimation(OpacityProperty, null);
				
				// Restarting the fade after delay
				_Delayer = new EventDelayer(this, _OnTimerEvent, _Delay);
				_Delayer.DelayEvent(null, null);
			}
		}
	}
	public string HintText {
		get {
			return (string)GetValue(HintTextProperty);
		}
		set {
			SetValue(HintTextProperty, value);
		}
	}
}
}
