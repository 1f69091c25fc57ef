using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

// The start (the example), run as a player types commands into it.
public class Start : IDisposable {
	Process example = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) {
		RedirectStandardInput = true,
		RedirectStandardOutput = true
	});

	// Sends the commands, one a line, and returns what they printed, cut at each show: [1] is what
	// the first show printed, [^1] the last.
	public string[] Send (params string[] commands)
	{
		foreach (string command in commands.Append("pref done 1")) example.StandardInput.WriteLine(command);
		StringBuilder output = new StringBuilder();
		string line;
		while ((line = example.StandardOutput.ReadLine()) != null && line != "done = 1") output.Append(line + "\n");
		return output.ToString().Split("level: ");
	}
	public void Dispose ()
	{
		example.StandardInput.Close();
		example.WaitForExit();
		example.Dispose();
	}
	public static string[] Play (params string[] commands)
	{
		using Start start = new Start();
		return start.Send(commands);
	}
	// The line that show printed for the first active object of that name.
	public static string Line (string shown, string name)
	{
		return shown.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(name + " "));
	}
	// The value that show printed for a field of Global.
	public static float Field (string shown, string name)
	{
		return float.Parse(shown.Split(" " + name + "=")[1].Split(' ', '\n')[0], CultureInfo.InvariantCulture);
	}
	public static float X (string shown, string name)
	{
		string line = Line(shown, name);
		return float.Parse(line.Substring(line.IndexOf(" (") + 2).Split(',')[0], CultureInfo.InvariantCulture);
	}
}
