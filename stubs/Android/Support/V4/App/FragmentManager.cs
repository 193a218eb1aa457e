// Stand-ins of the support library's FragmentManager, FragmentTransaction and FragmentStatePagerAdapter.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly List<Fragment> _fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) => _activity = activity;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>
        /// Runs a committed transaction's operations on the UI thread after the current message, as Android does.
        /// </summary>
        internal void Enqueue(List<Action> operations)
        {
            Action run = () => operations.ForEach(op => op());
            if (Device.Phone.Post(run, 0) == null)
            {
                run();
            }
        }

        internal void Replace(int containerId, Fragment fragment, string tag)
        {
            foreach (var old in _fragments.Where(f => f.Container != null && f.Container.Id == containerId).ToList())
            {
                Remove(old);
            }
            Add(fragment, _activity.FindViewById(containerId) as ViewGroup, tag);
        }

        /// <summary>
        /// Attaches the fragment and brings it to the activity's state: created, view created, started, resumed.
        /// </summary>
        internal void Add(Fragment fragment, ViewGroup container, string tag)
        {
            // A fragment that is already added is skipped silently, where Android's
            // FragmentManager throws IllegalStateException.
            if (_fragments.Contains(fragment))
            {
                return;
            }
            _fragments.Add(fragment);
            fragment.Activity = _activity;
            fragment.FragmentManager = this;
            fragment.Tag = tag;
            fragment.Container = container;
            Device.Phone.Safely(() => fragment.OnAttach(_activity));
            Device.Phone.Safely(() => fragment.OnCreate(null));
            Device.Phone.Safely(fragment.CreateView);
            var state = _activity.Record?.State ?? Device.ActivityState.Created;
            if (state >= Device.ActivityState.Started && state <= Device.ActivityState.Paused)
            {
                Start(fragment);
            }
            if (state == Device.ActivityState.Resumed)
            {
                Resume(fragment);
            }
        }

        internal void Remove(Fragment fragment)
        {
            if (!_fragments.Remove(fragment))
            {
                return;
            }
            Pause(fragment);
            Stop(fragment);
            Device.Phone.Safely(fragment.DestroyView);
            Device.Phone.Safely(fragment.OnDestroy);
            Device.Phone.Safely(fragment.OnDetach);
            fragment.Activity = null;
            fragment.FragmentManager = null;
            fragment.Container = null;
        }

        internal void DispatchStart() => _fragments.ToList().ForEach(Start);

        internal void DispatchResume() => _fragments.ToList().ForEach(Resume);

        internal void DispatchPause() => _fragments.ToList().ForEach(Pause);

        internal void DispatchStop() => _fragments.ToList().ForEach(Stop);

        internal void DispatchDestroy() => _fragments.ToList().ForEach(Remove);

        static void Start(Fragment fragment)
        {
            if (!fragment.Started)
            {
                fragment.Started = true;
                Device.Phone.Safely(fragment.PerformStart);
            }
        }

        static void Resume(Fragment fragment)
        {
            if (!fragment.Resumed)
            {
                fragment.Resumed = true;
                Device.Phone.Safely(fragment.OnResume);
            }
        }

        static void Pause(Fragment fragment)
        {
            if (fragment.Resumed)
            {
                fragment.Resumed = false;
                Device.Phone.Safely(fragment.OnPause);
            }
        }

        static void Stop(Fragment fragment)
        {
            if (fragment.Started)
            {
                fragment.Started = false;
                Device.Phone.Safely(fragment.OnStop);
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) => _manager = manager;

        public FragmentTransaction Add(Fragment fragment, string tag) => Op(() => _manager.Add(fragment, null, tag));

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op(() => _manager.Replace(containerViewId, fragment, null));

        public FragmentTransaction Remove(Fragment fragment) => Op(() => _manager.Remove(fragment));

        /// <summary>
        /// There is no check for saved state: Android's commit throws IllegalStateException after
        /// the activity has saved its state, so this behaves like CommitAllowingStateLoss in every
        /// case.
        /// </summary>
        public int Commit()
        {
            _manager.Enqueue(_operations);
            // Always 0, where Android returns a negative number for a transaction not added to the
            // back stack.
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();

        FragmentTransaction Op(Action operation)
        {
            _operations.Add(operation);
            return this;
        }
    }

    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _manager;

        protected FragmentStatePagerAdapter(FragmentManager fm) => _manager = fm;

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            _manager.Add(fragment, container, null);
            return fragment;
        }

        /// <summary>
        /// The fragment is removed at once and no state is saved, unlike Android's adapter, which
        /// saves the fragment's state for when the page returns and commits the removal in
        /// FinishUpdate.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => _manager.Remove((Fragment)@object);
    }
}
