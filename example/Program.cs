// Runs the app on the stand-in device against the backend at HOUSEPROJECT_API_URL; each line read is a device command,
// answered with the screen.
using System;
using Android.Device;
using HouseProject.Core;
using HouseProject.Droid;

Constants.ApiUrl = Environment.GetEnvironmentVariable("HOUSEPROJECT_API_URL") ?? "http://127.0.0.1:5080/rest";
Phone.Start(typeof(App));
Console.WriteLine(Phone.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine(Phone.Execute(line));
}
Phone.Stop();
