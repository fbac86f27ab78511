// Stand-in for Plugin.CurrentActivity: the activity the app's lifecycle callbacks last reported as current.
namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Android.App.Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    class CurrentActivityImplementation : ICurrentActivity
    {
        public Android.App.Activity Activity { get; set; }
    }
}
