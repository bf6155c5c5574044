// Stand-in for MonoGame-Android's AndroidGameActivity and Game.Activity, which the DesktopGL
// build of MonoGame does not have. The game's window is MonoGame's own desktop window.
using Android.App;

namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Activity
    {
        public GameWindow ContentView { get; private set; }

        public void SetContentView(GameWindow window)
        {
            ContentView = window;
        }
    }

    public static class AndroidGameActivityExtensions
    {
        private static AndroidGameActivity activity;

        extension(Game)
        {
            public static AndroidGameActivity Activity
            {
                get { return activity; }
                set { activity = value; }
            }
        }
    }
}
