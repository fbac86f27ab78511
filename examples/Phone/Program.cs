// Does Android's part for one brand app: the process starts (the [Application] class, OnCreate), the launcher starts the
// brand's MainLauncher activity with a launcher intent, then the phone screen takes commands from standard input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

var brand = args.Length > 0 ? args[0] : "RendaDex";
if (Program.Start(brand) == null)
{
    Console.Error.WriteLine($"no brand app \"{brand}\" (RendaDex or BrameLix)");
    return 1;
}
PhoneScreen.Instance.Run(Console.In, Console.Out);
return 0;

public partial class Program
{
    /// <summary>Android's part for one brand (tests call it too): returns the first screen, or null when no such brand app is installed.</summary>
    public static string Start(string brand)
    {
        var file = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
            .Select(Path.GetFileNameWithoutExtension)
            .FirstOrDefault(n => n.EndsWith(".Droid." + brand, StringComparison.OrdinalIgnoreCase));
        if (file == null)
            return null;

        var app = Assembly.Load(file);
        var installed = new[] { app }.Concat(app.GetReferencedAssemblies().Select(Assembly.Load)
            .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))).ToList();
        var applicationType = installed.SelectMany(a => a.GetTypes()).First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
        var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        ActivityThread.PackageName = "com.lanvedor." + brand.ToLowerInvariant();
        Xamarin.Essentials.AppInfo.Name = app.GetTypes().Select(t => t.GetCustomAttribute<ActivityAttribute>()?.Label).FirstOrDefault(l => l != null) ?? brand;
        Xamarin.Essentials.AppInfo.PackageName = ActivityThread.PackageName;

        return PhoneScreen.Instance.Launch(() =>
        {
            ActivityThread.StartApplication(applicationType);
            ActivityThread.Launch(launcher, new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
        });
    }
}
