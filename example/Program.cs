// The host program: plays the Unity engine's part for the game's scripts through the stand-in of
// stubs/. It builds each scene, runs the frames and hands on what the player does, one command a
// line from standard input (see README). With no argument it starts in SiteLock, as the built game
// does; a scene name as its argument starts there instead, as the editor plays the scene that is open.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The start scene is the first argument, or SiteLock when there is none; any name not in
// Scenes.names prints the list and exits with code 1 before a scene is built.
string first = args.Length > 0 ? args[0] : "SiteLock";
if (!Scenes.names.Contains(first))
{
	Console.WriteLine("no scene named " + first + "; scenes: " + string.Join(", ", Scenes.names));
	return 1;
}
// build has to be set before LoadLevel, because LoadLevel calls it to create the scene's objects.
Engine.build = Scenes.Build;
Engine.LoadLevel(first);

// fire counts the frames the mouse stays held; spent records bullets already used by a hit, so
// that each bullet collides at most once.
int fire = 0;
HashSet<GameObject> spent = new HashSet<GameObject>();
string line;
while ((line = Console.ReadLine()) != null)
{
	// The line splits into at most two words, a command and the rest, so a name containing spaces
	// stays whole; a blank line gives no words and is skipped.
	string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	if (words.Length == 0)
	{
		continue;
	}
	string command = words[0];
	string argument = words.Length > 1 ? words[1] : null;
	int count = 1;
	GameObject target = argument == null ? null : GameObject.Find(argument);
	// tick and fire take an optional count of at least 1; with no argument count stays 1, and
	// "tick 0" or "tick x" only prints this message.
	if ((command == "tick" || command == "fire") && argument != null && (!int.TryParse(argument, out count) || count < 1))
	{
		Console.WriteLine(command + " takes a number of frames, not " + argument);
	}
	else if (command == "tick")
	{
		for (int i = 0; i < count; i++)
		{
			// The mouse is held in a frame while fire is above zero. For example, "fire 2" then
			// "tick 3" gives held, held, released.
			Engine.mouseHeld = fire > 0;
			fire = Math.Max(fire - 1, 0);
			Engine.Frame();
		}
	}
	else if (command == "fire")
	{
		// A new fire replaces the remaining count rather than adding to it; mouseDown lasts until
		// the next frame ends.
		fire = count;
		Engine.mouseDown = true;
	}
	else if (command == "key" && argument != null)
	{
		// Keys are cleared at the end of each frame, so a key counts only for the next tick. "key"
		// with no argument falls through to the unknown-command message.
		Engine.keys.Add(argument);
	}
	else if ((command == "click" || command == "hit") && target == null)
	{
		// A click or hit with no argument also ends here, because target is then null.
		Console.WriteLine("no active object named " + argument);
	}
	else if (command == "click")
	{
		// The four messages follow the order of a full press and release over the object; Settle
		// then applies any level a handler loaded, without waiting for a tick.
		Engine.Send(target, "OnMouseEnter");
		Engine.Send(target, "OnMouseDown");
		Engine.Send(target, "OnMouseUp");
		Engine.Send(target, "OnMouseExit");
		Engine.Settle();
	}
	else if (command == "hit")
	{
		// The newest instantiated object tagged Bullet that is still in the scene and not yet
		// spent is chosen. No Settle follows, so a level loaded by the collision waits for the
		// next tick.
		GameObject bullet = Engine.instantiated.LastOrDefault(o => o.tag == "Bullet" && Engine.objects.Contains(o) && !spent.Contains(o));
		if (bullet == null)
		{
			Console.WriteLine("no bullet in flight to hit " + argument + " with");
		}
		else
		{
			spent.Add(bullet);
			Engine.Send(target, "OnCollisionEnter", new Collision { gameObject = bullet });
		}
	}
	else if (command == "show" && argument == null)
	{
		// Each active object with a GUIText or GUITexture gets one line; an object with both shows
		// only its text.
		Console.WriteLine(Application.loadedLevelName + " timeScale=" + Number(Time.timeScale) + " lockCursor=" + Screen.lockCursor);
		foreach (GameObject gameObject in Engine.objects.Where(o => o.active))
		{
			GUIText text = gameObject.GetComponent<GUIText>();
			GUITexture texture = gameObject.GetComponent<GUITexture>();
			if (text != null)
			{
				Console.WriteLine(gameObject.name + ": " + text.text);
			}
			else if (texture != null)
			{
				Console.WriteLine(gameObject.name + ": " + Picture(texture));
			}
		}
	}
	else if (command == "show")
	{
		// Matching runs over all scene objects, inactive ones too, and every object with that name
		// is listed.
		List<GameObject> found = Engine.objects.Where(o => o.name == argument).ToList();
		if (found.Count == 0)
		{
			Console.WriteLine("no object named " + argument);
		}
		foreach (GameObject gameObject in found)
		{
			Transform transform = gameObject.transform;
			string shown = gameObject.name + " tag=" + gameObject.tag + " active=" + gameObject.active + " position=" + transform.position
				+ " angles=" + transform.localEulerAngles + " scale=" + transform.localScale;
			GUIText text = gameObject.GetComponent<GUIText>();
			GUITexture texture = gameObject.GetComponent<GUITexture>();
			AudioSource audio = gameObject.GetComponent<AudioSource>();
			Animator animator = gameObject.GetComponent<Animator>();
			if (text != null)
			{
				shown += " text=\"" + text.text + "\"";
			}
			if (texture != null)
			{
				shown += " texture=" + Picture(texture);
			}
			if (audio != null)
			{
				shown += " clip=" + (audio.lastClip == null ? "none" : audio.lastClip.name) + " mute=" + audio.mute;
			}
			// Animator parameters are printed as key=value pairs after the other fields.
			if (animator != null && animator.parameters != null)
			{
				shown += " " + string.Join(" ", animator.parameters.Select(p => p.Key + "=" + p.Value));
			}
			Console.WriteLine(shown);
		}
	}
	else
	{
		// Commands such as "key" without an argument also reach this message.
		Console.WriteLine("unknown command: " + line.Trim() + " (tick [N], click NAME, key K, fire [N], hit NAME, show [NAME])");
	}
}
// The prefs are written when the player quits, as Unity does.
PlayerPrefs.Save();
return 0;

static string Number(float value)
{
	// Up to three decimals in the invariant culture, so output does not depend on locale: 1 gives
	// "1", 0.12345 gives "0.123".
	return value.ToString("0.###", CultureInfo.InvariantCulture);
}

static string Picture(GUITexture texture)
{
	// Width appears only when it is not zero, and alpha only when it differs from 0.5. The health
	// bar, for example, shows "HealthBar width=270".
	return (texture.texture == null ? "none" : texture.texture.name)
		+ (texture.pixelInset.width != 0 ? " width=" + Number(texture.pixelInset.width) : "")
		+ (texture.color.a != 0.5F ? " alpha=" + Number(texture.color.a) : "");
}
