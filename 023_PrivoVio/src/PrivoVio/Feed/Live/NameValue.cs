/*
 * Rows for a name/value table that data binding can refresh. NameValue holds a stored value and
 * raises a "Value" change on each set. NameValueObserver computes Value from a delegate on every
 * read and is marked Observer, so a poller knows to call Updated("Value") on it.
 */
using System.ComponentModel;

namespace PrivoVio.Feed.Live
{
  public class NameBase : INotifyPropertyChanged
  {
    protected bool _observer;
    protected string _name;

    public event PropertyChangedEventHandler PropertyChanged;

    public NameBase(string name)
    {
      _observer = false;
      _name = name;
    }

    public bool Observer
    {
      get { return _observer; }
      set { _observer = value; }
    }

    public string Name
    {
      get { return _name; }
    }

    public void Updated(string col)
    {
      // Copying the handler first keeps a concurrent unsubscribe from making it null between the
      // test and the call.
      var handler = PropertyChanged;
      if (null != handler)
      {
        handler(this, new PropertyChangedEventArgs(col));
      }
    }
  }

  public class NameValue<TYPE> : NameBase
  {
    protected TYPE _value;

    public NameValue(string name)
      : base(name)
    {
    }

    public NameValue(string name, TYPE value)
      : base(name)
    {
      _value = value;
    }

    public TYPE Value
    {
      get { return _value; }
      set
      {
        _value = value;
        Updated("Value");
      }
    }
  }

  public class NameValueObserver<TYPE> : NameBase
  {
    public delegate TYPE tObserver();

    protected tObserver _fnObserver;

    public NameValueObserver(string name, tObserver observer)
      : base(name)
    {
      _fnObserver = observer;
      _observer = true;
    }

    public TYPE Value
    {
      get { return _fnObserver(); }
    }
  }
}
