// A plain stand-in for the Android device: it launches the MainLauncher activity as Android does,
// then, for each line of standard input, types it into editText1, taps button1 and prints textView1.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Widget;
using BelmeTor;

Type main = typeof(Resource).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
var activity = (Activity)Activator.CreateInstance(main);
new Instrumentation().CallActivityOnCreate(activity, null);
var editText1 = activity.FindViewById<EditText>(Resource.Id.editText1);
var button1 = activity.FindViewById<Button>(Resource.Id.button1);
var textView1 = activity.FindViewById<TextView>(Resource.Id.textView1);
for (string line; (line = Console.ReadLine()) != null;)
{
    editText1.Text = line;
    button1.PerformClick();
    Console.WriteLine(textView1.Text);
}
