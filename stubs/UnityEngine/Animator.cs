// Stand-in for UnityEngine.Animator (Unity cannot run here): the animation events of its clips come from
// Assets/Resources/AnimationEvents.json ({"controller": [{"on": "trigger" or "param=value", "at": seconds, "call": "Method"}]}).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		internal static Dictionary<string, List<(string on, float at, string call)>> table;
		public string controller;
		RuntimeAnimatorController placeholder;

		public float speed { get; set; } = 1;
		public RuntimeAnimatorController runtimeAnimatorController =>
			string.IsNullOrEmpty(controller) ? null : placeholder != null && placeholder.name == controller ? placeholder : placeholder = new RuntimeAnimatorController { name = controller };

		/// <summary>
		/// Unity only sets a parameter for the controller's transitions; here either call drops
		/// this animator's pending events and schedules the JSON events whose "on" matches, due
		/// after at divided by speed.
		/// </summary>
		public void SetTrigger(string name) => Play(name);
		public void SetInteger(string name, int value) => Play(name + "=" + value);

		void Play(string on)
		{
			Engine.CancelAnim(this);
			if (controller == null || speed <= 0 || !Table().TryGetValue(controller, out var events)) return;
			foreach (var e in events)
				if (e.on == on) Engine.animEvents.Add(new Engine.AnimEvent { anim = this, at = Engine.now + e.at / speed, call = e.call });
		}

		static Dictionary<string, List<(string on, float at, string call)>> Table()
		{
			if (table != null) return table;
			table = new Dictionary<string, List<(string on, float at, string call)>>();
			string f = Path.Combine(Application.dataPath, "Resources", "AnimationEvents.json");
			if (!File.Exists(f)) return table;
			try
			{
				using var doc = JsonDocument.Parse(File.ReadAllText(f));
				foreach (var c in doc.RootElement.EnumerateObject())
				{
					var list = table[c.Name] = new List<(string on, float at, string call)>();
					foreach (var e in c.Value.EnumerateArray())
						list.Add((e.GetProperty("on").GetString(), e.GetProperty("at").GetSingle(), e.GetProperty("call").GetString()));
				}
			}
			catch (System.Exception e) { Engine.Report(e); }
			return table;
		}
	}
}
