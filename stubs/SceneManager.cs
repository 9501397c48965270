// Stand-in for the Scene Manager asset: a configuration's levels, loaded through Application.LoadLevel.
// Transitions are logged by name; none is drawn.
using System;
using System.IO;
using UnityEngine;

public class SMSceneConfiguration
{
	public string name;
	public string[] levels;
}

public static class SMSceneConfigurationLoader
{
	/// <summary>
	/// Reads the configuration's file, which lists its levels in order, one a line.
	/// </summary>
	public static SMSceneConfiguration LoadActiveConfiguration(string name)
	{
		string[] levels = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, name + ".txt"));
		return new SMSceneConfiguration { name = name, levels = levels };
	}
}

public class SMLevelProgress
{
	public readonly string configurationName;

	public SMLevelProgress(string configurationName)
	{
		this.configurationName = configurationName;
	}
}

public class SMSceneManager
{
	readonly SMSceneConfiguration configuration;
	public string TransitionPrefab;
	public SMLevelProgress LevelProgress;

	public SMSceneManager(SMSceneConfiguration configuration)
	{
		this.configuration = configuration;
	}

	public string ConfigurationName => configuration.name;

	public void LoadScreen(string screen)
	{
		Load(screen);
	}

	public void LoadLevel(string level)
	{
		Load(level);
	}

	public void LoadFirstLevel()
	{
		Load(configuration.levels[0]);
	}

	void Load(string scene)
	{
		Debug.Log("Scene Manager: " + scene + " with transition " + TransitionPrefab);
		Application.LoadLevel(scene);
	}
}
