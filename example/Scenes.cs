using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The scenes that Unity would load, built in code with the objects, names, tags, children and wiring that the
// scripts' fields, GetChild, Find and tag checks need. Engine scenes are not written as files.
public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Level1"] = () => Gameplay(true);
		Engine.Scenes["Zombie_Survival"] = () => Gameplay(false);
		Engine.Scenes["Intro"] = Intro;
		Engine.Scenes["Splash"] = Splash;
		Engine.Scenes["Credits"] = Credits;
	}

	// The objects that several scripts share under their own field names.
	static readonly Dictionary<string, GameObject> shared = new Dictionary<string, GameObject>();
	static readonly List<GameObject> prefabs = new List<GameObject>();

	// An asset that Instantiate copies: wired like the scene, then taken out of it.
	static GameObject Prefab(GameObject o)
	{
		prefabs.Add(o);
		return o;
	}

	static GameObject Make(string name, Transform parent = null, bool active = true, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(0f, 0f, 0f);
		o.SetActive(active);
		return o;
	}

	static GameObject At(this GameObject o, float x, float y, float z)
	{
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new() => Make(name, parent, active).AddComponent<T>();

	// A dialog or panel whose text sits at GetChild(0).GetChild(0).
	static GameObject Dialog(string name, bool active = false)
	{
		GameObject dialog = Make(name, null, active);
		Add<Text>(name + "_Text", Make(name + "_Frame", dialog.transform).transform);
		return dialog;
	}

	// What the inspector holds: each reference that the builder left empty gets the object that several
	// scripts share under that name, the scene's one script of that type, or an object of its own.
	// canvasObject stays empty: the scripts find it themselves.
	static void Fill()
	{
		foreach (MonoBehaviour script in Engine.SceneObjects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()))
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(script) != null || f.Name == "canvasObject")
						continue;
					if (f.FieldType == typeof(GameObject))
						f.SetValue(script, shared.TryGetValue(f.Name, out GameObject o) ? o : Make(f.Name, null, false));
					else if (f.FieldType == typeof(Transform))
						f.SetValue(script, Make(f.Name).transform);
					else if (f.FieldType == typeof(AudioSource) || f.FieldType == typeof(Text))
						f.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(Make(f.Name), null));
					else if (typeof(Component).IsAssignableFrom(f.FieldType))
						f.SetValue(script, Engine.SceneObjects.Select(s => typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(f.FieldType).Invoke(s, null)).FirstOrDefault(c => c != null));
				}
		shared.Clear();
		prefabs.ForEach(p => Engine.Prefab(p));
		prefabs.Clear();
	}

	static void Intro()
	{
		var intro = Make("Intro_Handler").AddComponent<Aniamtion_IntroHandler>();
		intro.voiceOvers_makeIt = Add<AudioSource>("Voice_MakeIt").gameObject;
		intro.voiceOvers_explosion = Add<AudioSource>("Voice_Explosion").gameObject;
		intro.voiceOvers_mayday = Add<AudioSource>("Voice_Mayday").gameObject;
		intro.explosionEffectSound = Add<AudioSource>("Explosion_Sound").gameObject;
		intro.fadeEffect = Add<Animator>("Fade_Effect").gameObject;
		intro.explosionEffect = Make("Explosion_Effect", null, false);
	}

	static void Splash() => Make("Splash_Video").AddComponent<SplashVideo>();

	static void Credits() => Make("Credits_Back_Button").AddComponent<creditscript>();
}
