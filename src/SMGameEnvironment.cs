/*
 * Lazily created singleton holding the one scene manager. The first Instance access builds it from
 * the active "Configuration" scene configuration and attaches level progress under that
 * configuration's name; later accesses return the same object.
 */
using UnityEngine;

public class SMGameEnvironment
{

	private static SMGameEnvironment instance = null;
	private SMSceneManager sceneManager;
	
	public SMGameEnvironment() : base()
	{
		sceneManager = new SMSceneManager (SMSceneConfigurationLoader.LoadActiveConfiguration("Configuration"));
		sceneManager.LevelProgress = new SMLevelProgress(sceneManager.ConfigurationName);
	}
	
	public static SMGameEnvironment Instance
	{
		get
		{
			if (instance == null) instance = new SMGameEnvironment ();
			return instance;
		}
	}
	
	public SMSceneManager SceneManager
	{
		get { return sceneManager; } 
	}
	
}
