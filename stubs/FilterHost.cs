// A plain stand-in for the Windows mail filter program that hosts the plug-in; it is not that
// program. It loads the plug-in assembly, calls init once, then the entry point for each command
// with what the host passes, and prints each return value:
//   FilterHost.exe <plug-in.dll> [onLearn <flag> <message.eml>]... [config]
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

static class FilterHost {
	static int Main(string[] args) {
		if (args.Length < 1) {
			Console.Error.WriteLine("usage: FilterHost.exe <plug-in.dll> [onLearn <flag> <message.eml>]... [config]");
			return 2;
		}
		// The host finds the entry points by name; they are internal statics of Module1.
		Type module = Assembly.LoadFrom(args[0]).GetType("Module1", true);
		BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;

		Console.WriteLine("init: {0}", module.GetMethod("init", flags).Invoke(null, null));
		for (int i = 1; i < args.Length; i++) {
			if (args[i] == "onLearn" && i + 2 < args.Length) {
				short flag = short.Parse(args[i + 1]);
				// The host hands over the raw message as an ANSI char*; Mono takes an IntPtr for it.
				IntPtr message = Marshal.StringToHGlobalAnsi(File.ReadAllText(args[i + 2]));
				try {
					Console.WriteLine("onLearn: {0}", module.GetMethod("onLearn", flags).Invoke(null, new object[] { flag, message }));
				} finally {
					Marshal.FreeHGlobal(message);
				}
				i += 2;
			} else if (args[i] == "config") {
				// No parent window here.
				module.GetMethod("config", flags).Invoke(null, new object[] { IntPtr.Zero });
				Console.WriteLine("config: done");
			} else {
				Console.Error.WriteLine("unknown command: {0}", args[i]);
				return 2;
			}
		}
		return 0;
	}
}
