using UnityEngine;

/// <summary>
/// Shows its view while a scene loads and keeps the screen (track) name that the scene was asked for.
/// </summary>
[AddComponentMenu("Racer/Loading Screen")]
public class LoadingScreen : MonoBehaviour
{
	static LoadingScreen instance = null;
	public static LoadingScreen Instance { get { return instance; } }
	
	public GameObject view;
	public string screen = string.Empty;
	bool autoHide = true;
	
	public void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
	}
	
	/// <summary>
	/// Without autoHide the view stays until the scene's builder calls HideNow.
	/// </summary>
	public void LoadScene(string scene, string screen, bool autoHide)
	{
		this.screen = screen;
		this.autoHide = autoHide;
		view.SetActiveRecursively(true);
		Application.LoadLevel(scene);
	}
	
	public void OnLevelWasLoaded()
	{
		if(autoHide)
			HideNow();
	}
	
	public void HideNow()
	{
		view.SetActiveRecursively(false);
	}
}
