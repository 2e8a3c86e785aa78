// The console device's start: runs the app on the stand-in Android host (see ConsoleDevice.Device).
ConsoleDevice.Device.Run(System.Reflection.Assembly.Load("halatkalemat"));
