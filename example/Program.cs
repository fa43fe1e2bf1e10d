// The start: lays out the scene named on the command line and runs its first frame, then reads a
// player's actions from standard input, one a line, until the input ends. The README lists them.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

Engine.verbose = true;
Scenes.Enregistrer ();
if (args.Length != 1 || !Scenes.Charger (args [0])) {
	Console.WriteLine ("usage: dotnet run --project example -- " + string.Join ("|", Scenes.noms));
	return 1;
}
Engine.Flush ();
for (string ligne; (ligne = Console.ReadLine ()) != null; ) {
	var mots = ligne.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (mots.Length == 0)
		continue;
	Console.WriteLine ("> " + string.Join (" ", mots));
	try {
		string refus = Agir (mots);
		if (refus != null)
			Console.WriteLine (refus);
	} catch (Exception e) {
		var cause = e is TargetInvocationException t ? t.InnerException : e;
		Console.WriteLine ("the script threw " + cause.GetType ().Name + ": " + cause.Message);
	}
	Engine.Flush ();
}
return 0;

// Carries out one action; gives back the line that says why it can't, or null.
string Agir (string [] mots) {
	string a = mots.ElementAtOrDefault (1), b = mots.ElementAtOrDefault (2);
	switch (mots [0]) {
	case "click": {
		var (script, nom) = Membre (a);
		var methode = script?.GetType ().GetMethod (nom, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
		if (methode == null)
			return script == null ? nom : "no method " + a;
		methode.Invoke (script, null);
		return null;
	}
	case "key":
		if (!Enum.TryParse (a, out KeyCode touche))
			return "unknown key " + a;
		Engine.Press (touche);
		Engine.Step (Scenes.image);
		return null;
	case "enter":
	case "exit": {
		GameObject oa = Scenes.Trouver (a), ob = Scenes.Trouver (b);
		if (oa == null || ob == null)
			return "no object " + (oa == null ? a : b);
		if (mots [0] == "enter")
			Engine.Touch (oa, ob);
		else
			Engine.EndTouch (oa, ob);
		return null;
	}
	case "wait":
		if (!float.TryParse (a, NumberStyles.Float, CultureInfo.InvariantCulture, out float secondes))
			return "not a number of seconds: " + a;
		Scenes.Attendre (secondes);
		return null;
	case "inspect":
	case "set": {
		var (script, nom) = Membre (a);
		var champ = script?.GetType ().GetField (nom, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (champ == null)
			return script == null ? nom : "no field " + a;
		if (mots [0] == "inspect") {
			var valeur = champ.GetValue (script);
			return a + " = " + (valeur is UnityEngine.Object o ? o.name : Convert.ToString (valeur, CultureInfo.InvariantCulture));
		}
		try {
			champ.SetValue (script, Convert.ChangeType (b, champ.FieldType, CultureInfo.InvariantCulture));
		} catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) {
			return "not a value for " + a + ": " + b;
		}
		return null;
	}
	case "load":
		return Scenes.Charger (a) ? null : "no scene " + a;
	default:
		return "unknown action " + mots [0];
	}
}

// "Type.member": the scene's script of that type and the member's name, or null and why not.
(Component, string) Membre (string texte) {
	int point = texte?.LastIndexOf ('.') ?? -1;
	if (point < 0)
		return (null, "expected Type.member: " + texte);
	string type = texte.Substring (0, point);
	var script = Engine.Objects.Select (o => o.GetComponent (type)).FirstOrDefault (c => c != null);
	return script == null ? (null, "no script " + type + " in this scene") : (script, texte.Substring (point + 1));
}
