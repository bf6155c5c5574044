/*
 * Starts the game as the Android launcher activity and sets up the Ouya purchase facade. OnCreate
 * registers this activity with the game, builds Game1 and shows its window, reads the raw key
 * resource into a byte array, hands the developer id and those bytes to the shared OuyaFacade
 * instance, and only then calls Run. The static PurchaseFacade field lets other code reach that
 * same facade after startup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using System.IO;
using Android.Content;
using Ouya.Console.Api;
using Android.Util;
using AbductionActionOuya;

namespace Abduction
{
    /// <summary>
    /// SingleInstance launch mode keeps one copy of this activity. Listing keyboard and orientation
    /// changes here makes Android report them to the activity instead of recreating it, which would
    /// run OnCreate again and build a second game.
    /// </summary>
    [global::Android.App.Activity(
        Label = "AbductionActionOuya",
        MainLauncher = true,
        Icon = "@drawable/icon",
        Theme = "@style/Theme.Splash",
        AlwaysRetainTaskState = true,
        LaunchMode = global::Android.Content.PM.LaunchMode.SingleInstance,
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.SensorLandscape,
        ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Keyboard | global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation)]
    [global::Android.App.IntentFilter(new[] { Android.Content.Intent.ActionMain }, 
        Categories = new[] { Android.Content.Intent.CategoryLauncher, OuyaIntent.CategoryGame })]
    public class Activity1 : Microsoft.Xna.Framework.AndroidGameActivity
    {
        public const string DEVELOPER_ID = "00000000-0000-0000-0000-000000000000";
        public static Ouya.Console.Api.OuyaFacade PurchaseFacade;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // Setup game activity
            Game.Activity = this;
            Game1 game = new Game1();

            SetContentView(game.Window);

            byte[] appKey = null;

            // The developer can load your app key from your raw resources
            using (var stream = Resources.OpenRawResource(Resource.Raw.key))
            using (var m = new MemoryStream())
            {
                // CopyTo drains the whole resource into memory, so ToArray returns every byte of
                // it; both streams are closed by the using blocks before Init runs.
                stream.CopyTo(m);
                appKey = m.ToArray();
            }

            PurchaseFacade = OuyaFacade.Instance;
            PurchaseFacade.Init(this, DEVELOPER_ID, appKey);

            // DesktopGL's Run returns only when the game ends, so the facade is set up first
            game.Run();
        }


    }
}
