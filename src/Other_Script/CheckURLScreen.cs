/*
 * Checks the page address at start and allows the game only on the configured hosts. Each frame,
 * it either loads MainMenu or shows a blocking message.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckURLScreen : MonoBehaviour
{
	public string locktoSite01;

	public string locktoSite02;

	private bool showContent;

	public GUIText hostlink;

	public CheckURLScreen()
	{
		this.locktoSite01 = "www.fgl.com";
		this.locktoSite02 = "www.prinedor.example";
	}

	public virtual void Start()
	{
		string absoluteURL = Application.absoluteURL;
		string[] array = absoluteURL.Split("/"[0]);
		if (array[2] == this.locktoSite01 || array[1] == this.locktoSite01 || array[2] == this.locktoSite02)
		{
			this.showContent = true;
		}
	}

	public virtual void Update()
	{
		if (this.showContent)
		{
			Application.LoadLevel("MainMenu");
			this.hostlink.text = string.Empty;
		}
		else
		{
			this.hostlink.text = "This game has been sitelocked!";
		}
	}

	public virtual void Main()
	{
	}
}
