// Namespaces the first commit's usings name that hold no type of their own any more.

// The screen texts are in HouseProject.Core.Screens.
namespace HouseProject.Droid.Screens
{
}

// HomeActivity is in HouseProject.Droid.Activities, where its callers find it.
namespace HouseProject.Droid.Activities.Main
{
}
