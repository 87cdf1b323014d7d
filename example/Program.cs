// The host's part: builds what a scene would hold, then gives the engine its frames and a click.
using System.Linq;
using UnityEngine;

public static class Program
{
	// select WIDTH HEIGHT [X,Y] [KEY=VALUE ...], or die NAME ...
	public static void Main(string[] args)
	{
		if (args[0] == "die")
		{
			foreach (string name in args.Skip(1))
			{
				new dieanimation
				{
					enemy = new Transform { animation = new Animation { name = name } },
					model = new GameObject { name = name },
					PatrolBehaviorVar = new PatrolBehavior { name = name },
					die = new AnimationClip { name = "die" },
					idle = new AnimationClip { name = "idle" }
				};
			}
			// Nine frames, 0 to 2 seconds in quarter steps; 0.25 adds exactly in binary, so the
			// last frame lands on 2.
			for (float time = 0; time <= 2; time += 0.25f)
				Engine.Frame(time);
			return;
		}
		float x = float.NaN, y = float.NaN;
		Screen.SetResolution(int.Parse(args[1]), int.Parse(args[2]), false);
		foreach (string arg in args.Skip(3))
		{
			string[] pair = arg.Split('=');
			// One equals sign makes a pref such as level1cleared=true; anything else is a click
			// point, so 300,300 gives x=300, y=300.
			if (pair.Length == 2)
				PlayerPrefs.SetString(pair[0], pair[1]);
			else
			{
				string[] point = arg.Split(',');
				x = float.Parse(point[0]);
				y = float.Parse(point[1]);
			}
		}
		SelectLevel select = new SelectLevel();
		// Each public Texture field gets a texture named after that field, and DrawTexture then
		// logs that name.
		foreach (var field in typeof(SelectLevel).GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(select, new Texture { name = field.Name });
		select.gamelevelsSkins = new GUISkin { customStyles = Enumerable.Range(0, 8).Select(i => new GUIStyle { name = "style" + i }).ToArray() };
		// Without a point, x and y stay NaN, and NaN fails every comparison, so no button is hit.
		Engine.Frame(0, x, y);
	}
}
