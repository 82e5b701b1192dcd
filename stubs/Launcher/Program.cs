// The stand-in phone: it starts the app's launcher activity on the stand-in host, then reads one
// command a line: show, type ID [TEXT], click ID [N], touch ID down|up [N], back, wait MS, quit.
// Each runs on the UI thread. A crash is printed and ends it with exit code 1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

Assembly app = typeof(BrainWorkout.Resource).Assembly;
using Host host = Host.Start(app);
string line;
while (!host.Ended && (line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words.FirstOrDefault())
        {
            case "show":
                Console.Write(host.Run(() => Show(host.Top?.ContentView, host.Top?.GetType().Name + "\n", 0)));
                break;
            case "type":
                string text = line.TrimStart().Split(' ', 3).ElementAtOrDefault(2) ?? "";
                EditText edit = (EditText)Find(words[1], 1);
                host.Run(() => edit.Text = text);
                break;
            case "click":
                View clicked = Find(words[1], Number(words, 2));
                host.Run(() => clicked.PerformClick());
                break;
            case "touch":
                MotionEventActions action = Enum.Parse<MotionEventActions>(words[2], true);
                View touched = Find(words[1], Number(words, 3));
                host.Run(() => touched.DispatchTouchEvent(new MotionEvent(action)));
                break;
            case "back":
                host.Run(() => host.Top.OnBackPressed());
                break;
            case "wait":
                Thread.Sleep(int.Parse(words[1]));
                break;
            case null:
                break;
            default:
                Console.WriteLine("commands: show, type ID [TEXT], click ID [N], touch ID down|up [N], back, wait MS, quit");
                break;
        }
    }
    catch (Exception e) when (!host.Ended)
    {
        Console.WriteLine($"{line.Trim()}: {e.Message}");
    }
    catch (InvalidOperationException)
    {
    }
}
if (host.Crash != null)
{
    Console.WriteLine($"The app has crashed: {host.Crash}");
    return 1;
}
if (host.Ended)
    Console.WriteLine("The app has closed.");
return 0;

int Number(string[] words, int index) => words.Length > index ? int.Parse(words[index]) : 1;

// The Nth view with that id on the screen, visible or not.
View Find(string id, int n)
{
    int value = ResourceIds.Value(app, "Id", id);
    return host.Run(() => All(host.Top.ContentView).Where(view => view.Id == value).ElementAtOrDefault(n - 1))
        ?? throw new ArgumentException($"there is no view {id} number {n} on this screen");
}

IEnumerable<View> All(View view)
{
    yield return view;
    for (int i = 0; view is ViewGroup group && i < group.ChildCount; i++)
        foreach (View child in All(group.GetChildAt(i)))
            yield return child;
}

// The visible views, one a line: class, id, text, image and background resource.
string Show(View view, string shown, int depth)
{
    if (view == null || view.Visibility != ViewStates.Visible)
        return shown;
    shown += new string(' ', depth * 2) + view.GetType().Name;
    if (view.Id != 0)
        shown += " " + ResourceIds.Name(app, view.Id);
    if (view is TextView textView)
        shown += $" \"{textView.Text.Replace("\n", "\\n")}\"";
    if (view is ImageView image && image.ImageResource != 0)
        shown += " " + ResourceIds.Name(app, image.ImageResource);
    if (view.BackgroundResource != 0)
        shown += " " + ResourceIds.Name(app, view.BackgroundResource);
    shown += "\n";
    for (int i = 0; view is ViewGroup group && i < group.ChildCount; i++)
        shown = Show(group.GetChildAt(i), shown, depth + 1);
    return shown;
}
