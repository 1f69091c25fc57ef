using System;
using System.Diagnostics;
using System.IO;

// Runs the start (the example) with these commands, one a line, as a player types them.
public static class Start {
	// What it printed, cut at each show: [1] is what the first show printed, [^1] the last.
	public static string[] Play (params string[] commands)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		using Process example = Process.Start(info);
		example.StandardInput.Write(string.Join("\n", commands) + "\n");
		example.StandardInput.Close();
		string output = example.StandardOutput.ReadToEnd();
		example.WaitForExit();
		return output.Split("level: ");
	}
}
