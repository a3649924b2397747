/*
 * Adapts a delegate to Android fragment lifecycle callbacks: the delegate passed at construction
 * runs each time a fragment reaches started, before the base implementation.
 */
using AndroidX.Fragment.App;

namespace IxroTra;

public class FragmentLifeCycleCallbacks : FragmentManager.FragmentLifecycleCallbacks
{
    private Action<FragmentManager, Fragment> _onFragmentStarted;

    public FragmentLifeCycleCallbacks(Action<FragmentManager, Fragment> onFragmentStarted)
    {
        _onFragmentStarted = onFragmentStarted;
    }

    public override void OnFragmentStarted(FragmentManager fm, Fragment f)
    {
        _onFragmentStarted?.Invoke(fm, f);
        base.OnFragmentStarted(fm, f);
    }
}
