using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>
/// Another player: the start run as a second process, fed console commands, against the same servers
/// stand-in. Its console output is kept so a test can wait for what it shows.
/// </summary>
public class Peer : IDisposable
{
	readonly Process process;
	readonly StringBuilder output = new StringBuilder();
	readonly string folder = Path.Combine(Path.GetTempPath(), "peer-" + Guid.NewGuid().ToString("N"));

	public Peer()
	{
		Directory.CreateDirectory(folder);
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"")
		{
			WorkingDirectory = folder,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		process = Process.Start(info);
		process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
		process.ErrorDataReceived += (s, e) => { };
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
	}

	/// <summary>Logs a new guest in, as the player would, and waits for its lobby; its name as the lobby shows it.</summary>
	public string Guest()
	{
		Do("click LoadScene/Camera/UI/login ClickOnYouKe");
		Assert.True(Until("MainScene/Camera/UI/MainMenu/RoleInfoTop/lab_name", 20), "the peer reached no lobby");
		string name = "";
		for (DateTime end = DateTime.Now.AddSeconds(15); name == "" && DateTime.Now < end; )
			if (Until("label=", 2, "MainScene/Camera/UI/MainMenu/RoleInfoTop/lab_name")) name = Regex.Match(Output, "label=\"([^\"]+)\"").Groups[1].Value;
		return name;
	}

	/// <summary>Waits for a tip that holds text, closing the tips shown before it; closes it too; false when none came.</summary>
	public bool Tip(string text)
	{
		for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; )
		{
			if (!Until("Tips/lab_tell [", 1, "Tips/lab_tell")) continue;
			bool found = Output.Contains(text);
			Do("click Tips ClickOnButton");
			if (found) return true;
		}
		return false;
	}

	public void Do(string command)
	{
		process.StandardInput.WriteLine(command);
		process.StandardInput.Flush();
	}

	/// <summary>Asks for `show [path]` until the text appears; false when the time ran out.</summary>
	public bool Until(string text, float seconds = 15, string path = "")
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (DateTime.Now < end)
		{
			lock (output) output.Clear();
			Do("show " + path);
			Thread.Sleep(300);
			if (Output.Contains(text)) return true;
		}
		return false;
	}

	public string Output { get { lock (output) return output.ToString(); } }

	public void Dispose()
	{
		try { Do("quit"); if (!process.WaitForExit(3000)) process.Kill(); } catch (Exception) { }
		try { Directory.Delete(folder, true); } catch (Exception) { }
	}
}
