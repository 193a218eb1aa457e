// Stand-in of the app's backend: runs it, e.g. dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
Server.ServerApp.Create(args).Run();
