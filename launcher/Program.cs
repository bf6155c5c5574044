// The Android host's part: the launcher creates the MainLauncher activity and calls its OnCreate.
using Abduction;
using Android.App;
using Android.OS;

new Instrumentation().CallActivityOnCreate(new Activity1(), new Bundle());
