/*
 * Debounces a burst of events. DelayEvent keeps the latest sender and arguments and restarts a
 * DispatcherTimer, and the listener runs once when WaitDelay milliseconds pass with no new call.
 * With the 600 ms default, calls at 0 and 400 ms give one callback at about 1000 ms, carrying the
 * second call's pair. Reset drops the timer, so the next DelayEvent builds a new one.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace NORSANEX.Events
{
  public class EventDelayer
  {
    public double WaitDelay { get; set; }
    public UIElement Target { get; set; }
    public Object LastSender { get; private set; }
    public EventArgs LastEventArgs { get; private set; }
    public bool IsRunning { get; private set; }

    private Action<EventDelayer> _DelayEndListener;
    private DispatcherTimer _DispatcherTimer;

    public EventDelayer(UIElement target, Action<EventDelayer> delayEndListener, Double waitDelay = 600)
    {
      _DelayEndListener = delayEndListener;
      Target = target;
      WaitDelay = waitDelay;
    }
    ~EventDelayer()
    {
      Reset();
    }

    public void DelayEvent(object sender, EventArgs e)
    {
      LastSender = sender;
      LastEventArgs = e;

      if(_DispatcherTimer == null)
      {
        // The timer runs on the calling thread's dispatcher. Interval is read from WaitDelay only
        // here, so a later WaitDelay change takes effect only after Reset.
        _DispatcherTimer = new DispatcherTimer();
        _DispatcherTimer.Interval = TimeSpan.FromMilliseconds(WaitDelay);
        _DispatcherTimer.Tick += _EventEnd;
        _DispatcherTimer.Start();
      }
      else
      {
        _DispatcherTimer.Stop();
        _DispatcherTimer.Start();
      }
      IsRunning = true;
    }

    private void _EventEnd(object sender, EventArgs e)
    {
      // Stopping before the callback makes each burst fire once, and the listener can call
      // DelayEvent to start another countdown.
      Stop();
      _DelayEndListener(this);
    }

    public void Start()
    {
      // Start and Stop only act once DelayEvent has built a timer, and they do nothing after
      // Reset.
      if(_DispatcherTimer == null) { return; }
      _DispatcherTimer.Start();
      IsRunning = true;
    }
    public void Stop()
    {
      if(_DispatcherTimer == null) { return; }
      _DispatcherTimer.Stop();
      IsRunning = false;
    }
    public void Reset()
    {
      if(_DispatcherTimer != null)
      {
        _DispatcherTimer.Stop();
        LastSender = null;
        LastEventArgs = null;
        IsRunning = false;
        _DispatcherTimer = null;
      }
    }
  }
}
