// Stand-in for the browser page that hosts the Silverlight plug-in: it creates the application and hands
// the command-line button names to the plug-in.
Silverlight.Plugin.Run(new MVVMWithBlend.App(), args);
