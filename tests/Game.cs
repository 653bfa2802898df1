// Plays the host program in a process of its own, as a player would, with its own saved progress.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	private readonly string prefs = Path.GetTempFileName();

	private Process process;

	// Saved progress as an earlier run would have left it.
	public void Saved(params string[] lines)
	{
		File.WriteAllLines(this.prefs, lines);
	}

	// Without a scene it starts as the built game does.
	public void Start(string scene = null)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
		if (scene != null)
		{
			start.ArgumentList.Add(scene);
		}
		start.Environment["PLAYERPREFS"] = this.prefs;
		this.process = Process.Start(start);
	}

	// Runs the commands and returns what they printed.
	public string Do(params string[] commands)
	{
		foreach (string command in commands.Append("show END"))
		{
			this.process.StandardInput.WriteLine(command);
		}
		string output = "";
		// Reads up to the error line that the added "show END" prints, so no object may be named
		// END. A null line means the program has exited, and that fails the test instead of
		// looping forever.
		for (string line = this.process.StandardOutput.ReadLine(); line != "no object named END"; line = this.process.StandardOutput.ReadLine())
		{
			Assert.NotNull(line);
			output += line + "\n";
		}
		return output;
	}

	// Ends the program, as the player quits.
	public void Quit()
	{
		this.process.StandardInput.Close();
		// Waits here so that a following Start reads the prefs file only after this process has
		// ended.
		this.process.WaitForExit();
	}

	// The line that `show NAME` prints for the first object of that name.
	public string Show(string name)
	{
		return this.Do("show " + name).Split('\n')[0];
	}

	// Runs a frame at a time until the object's line holds the text, for at most the frames given.
	public string Until(string name, string text, int frames)
	{
		string shown = this.Show(name);
		for (int i = 0; i < frames && !shown.Contains(text); i++)
		{
			this.Do("tick");
			shown = this.Show(name);
		}
		Assert.Contains(text, shown);
		return shown;
	}

	public void Dispose()
	{
		// The process is null when Start was never called, and is still running when a test failed
		// before Quit.
		if (this.process != null && !this.process.HasExited)
		{
			this.process.Kill();
		}
		File.Delete(this.prefs);
	}
}
